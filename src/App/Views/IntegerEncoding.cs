/*
 * Three integer encodings; LegacySignedMargin comes first, so it is the default.
 */
namespace App.Views;

internal enum IntegerEncoding
{
    LegacySignedMargin,
    Sign,
    Magnitude
}
