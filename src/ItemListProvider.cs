internal sealed class ItemListProvider : App.Views.dje_zMBELMM852UDDDEVH6EW7UTHNWXBNNCEP95F2N72NBRGGBWF9PZNM3_ejd
{
}
