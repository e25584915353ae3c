namespace SvgConverter
{
    /// <summary>The add-in's hidden form, created with the globals; it shows nothing of its own.</summary>
    internal class frmAddIn : System.Windows.Forms.Form
    {
    }
}
