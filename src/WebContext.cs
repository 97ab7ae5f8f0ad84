namespace GridViewComboBoxColumn_RDDS
{
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    
    
    /// <summary>
    /// The context object giving the Silverlight application access to its services.
    /// </summary>
    public sealed class WebContext : WebContextBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebContext"/> class.
        /// </summary>
        public WebContext()
        {
        }
        
        /// <summary>
        /// Gets the singleton instance for the <see cref="WebContext"/> class or loads the instance
        /// from the current <see cref="WebContextBase"/> host.
        /// </summary>
        public static new WebContext Current
        {
            // Hides the base property so that callers get the typed context without writing a
            // cast.
            get
            {
                // The cast throws if the current context was registered as some other
                // WebContextBase type; it returns null when none has been set.
                return ((WebContext)(WebContextBase.Current));
            }
        }
    }
}
