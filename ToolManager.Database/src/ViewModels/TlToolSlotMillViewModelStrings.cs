using System.ComponentModel;
using System.Resources;

namespace ToolManager.Database.ViewModels
{
    [System.CodeDom.Compiler.GeneratedCode( "System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0" )]
    [System.Diagnostics.DebuggerNonUserCode]
    public class TlToolSlotMillViewModelStrings
    {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal TlToolSlotMillViewModelStrings()
        {
        }

        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public static ResourceManager ResourceManager
        {
            get
            {
                if ( resourceMan == null )
                {
                    resourceMan = new ResourceManager( "ToolManager.Database.ViewModels.TlToolSlotMillViewModelStrings", typeof( TlToolSlotMillViewModelStrings ).Assembly );
                }
                return resourceMan;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public static System.Globalization.CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        public static string Secondary_Chamfer_Angle_Desc => ResourceManager.GetString( "Secondary_Chamfer_Angle_Desc", resourceCulture );

        public static string Secondary_Chamfer_Angle_Name => ResourceManager.GetString( "Secondary_Chamfer_Angle_Name", resourceCulture );

        public static string Secondary_Chamfer_Distance_Desc => ResourceManager.GetString( "Secondary_Chamfer_Distance_Desc", resourceCulture );

        public static string Secondary_Chamfer_Distance_Name => ResourceManager.GetString( "Secondary_Chamfer_Distance_Name", resourceCulture );

        public static string Secondary_Corner_Radius_Desc => ResourceManager.GetString( "Secondary_Corner_Radius_Desc", resourceCulture );

        public static string Secondary_Corner_Radius_Name => ResourceManager.GetString( "Secondary_Corner_Radius_Name", resourceCulture );

        public static string Secondary_Radius_Type_Desc => ResourceManager.GetString( "Secondary_Radius_Type_Desc", resourceCulture );

        public static string Secondary_Radius_Type_Name => ResourceManager.GetString( "Secondary_Radius_Type_Name", resourceCulture );
    }
}
