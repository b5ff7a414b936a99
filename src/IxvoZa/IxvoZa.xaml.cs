namespace IxvoZa
{
}
