/*
 * Numbered kinds of input a text box can be set to accept.
 */
namespace Installer {
    using System.Windows.Forms;
    
    public enum TextBoxType {
        
        Text = 0,
        
        Email = 1,
        
        Number = 2,
    }
}
