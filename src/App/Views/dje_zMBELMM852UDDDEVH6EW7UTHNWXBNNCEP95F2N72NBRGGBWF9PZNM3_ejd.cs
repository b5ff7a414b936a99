namespace App.Views
{
    public class dje_zMBELMM852UDDDEVH6EW7UTHNWXBNNCEP95F2N72NBRGGBWF9PZNM3_ejd
    {
    }
}
