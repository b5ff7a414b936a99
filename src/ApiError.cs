public class ApiError
{
}
