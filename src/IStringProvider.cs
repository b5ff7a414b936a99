/// <summary>
/// Contract of nine parameterless methods, GetText1 through GetText9, each returning a string.
/// </summary>
[Flag]
internal interface IStringProvider
{
    string GetText1();
    string GetText2();
    string GetText3();
    string GetText4();
    string GetText5();
    string GetText6();
    string GetText7();
    string GetText8();
    string GetText9();
}
