/*
 * Lists the four outcomes the views tell apart when a send is attempted.
 */
namespace App.Views;

internal enum SendOutcome
{
    Blocked,
    Accepted,
    CommandRejected,
    TransportAmbiguous
}
