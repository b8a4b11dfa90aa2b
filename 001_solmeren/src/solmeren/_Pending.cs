// TEMPORARY placeholders, so that the compiler gets past declarations and reports the errors
// inside method bodies while the classes below are being written on other branches.
// Whoever lands the real class deletes its line here (a duplicate definition error says so).
// This file goes once it is empty.
namespace solmeren
{
    public class GetParametersBook { }


    public class CustomPicBox : System.Windows.Forms.UserControl { }
}
