using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace PelsaTec.AutoUpgrader.Properties
{
    /// <summary>
    /// 强类型资源类
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("PelsaTec.AutoUpgrader.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        internal static Bitmap _08 { get { return GetBitmap("08"); } }

        internal static Bitmap _128 { get { return GetBitmap("128"); } }

        internal static Bitmap _24_Delete { get { return GetBitmap("24_Delete"); } }

        internal static Bitmap _24_Exit { get { return GetBitmap("24_Exit"); } }

        internal static Bitmap _24_Save { get { return GetBitmap("24_Save"); } }

        internal static Bitmap _32512_14 { get { return GetBitmap("32512-14"); } }

        internal static Bitmap administrator_80px_1121183_easyicon_net { get { return GetBitmap("administrator_80px_1121183_easyicon.net"); } }

        internal static Bitmap advanced_advancedsettings_settings_setup_24px_2353_easyicon_net { get { return GetBitmap("advanced_advancedsettings_settings_setup_24px_2353_easyicon.net"); } }

        internal static Bitmap bk_pelsatec { get { return GetBitmap("bk_pelsatec"); } }

        internal static Bitmap bk_pelsatec1 { get { return GetBitmap("bk_pelsatec1"); } }

        internal static Bitmap CheckBox_32x32 { get { return GetBitmap("CheckBox_32x32"); } }

        internal static Bitmap CMD_128px_1063473_easyicon_net { get { return GetBitmap("CMD_128px_1063473_easyicon.net"); } }

        internal static Bitmap CMD_SuperBar_16px_581120_easyicon_net { get { return GetBitmap("CMD_SuperBar_16px_581120_easyicon.net"); } }

        internal static Bitmap CMD_SuperBar_24px_581120_easyicon_net { get { return GetBitmap("CMD_SuperBar_24px_581120_easyicon.net"); } }

        internal static Bitmap CMD_SuperBar_32px_581120_easyicon_net { get { return GetBitmap("CMD_SuperBar_32px_581120_easyicon.net"); } }

        internal static Bitmap description_icon { get { return GetBitmap("description-icon"); } }

        internal static Bitmap Document_exe_icon_64px_1073175_easyicon_net { get { return GetBitmap("Document_exe_icon_64px_1073175_easyicon.net"); } }

        internal static Bitmap enter_login_22px_10978_easyicon_net { get { return GetBitmap("enter_login_22px_10978_easyicon.net"); } }

        internal static Bitmap exe_64px_545378_easyicon_net { get { return GetBitmap("exe_64px_545378_easyicon.net"); } }

        internal static Bitmap file_16px_1149061_easyicon_net { get { return GetBitmap("file_16px_1149061_easyicon.net"); } }

        internal static Bitmap ic_launcher_info_active_holo_32px_1127805_easyicon_net { get { return GetBitmap("ic_launcher_info_active_holo_32px_1127805_easyicon.net"); } }

        internal static Bitmap Info_Light_24px_1076180_easyicon_net { get { return GetBitmap("Info_Light_24px_1076180_easyicon.net"); } }

        internal static Bitmap Publish_32x32 { get { return GetBitmap("Publish_32x32"); } }

        internal static Bitmap Publish_32x321 { get { return GetBitmap("Publish_32x321"); } }

        internal static Bitmap Website_Download_32px_1134606_easyicon_net { get { return GetBitmap("Website_Download_32px_1134606_easyicon.net"); } }

        internal static Bitmap zip_32px_517445_easyicon_net { get { return GetBitmap("zip_32px_517445_easyicon.net"); } }
    }
}
