namespace NCD_Notify.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("NCD_Notify.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap resize
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("resize", null))); }
        }

        internal static global::System.Drawing.Bitmap Close2
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Close2", null))); }
        }

        internal static global::System.Drawing.Bitmap connect_creating
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("connect_creating", null))); }
        }
    }
}
