using System.Drawing;
using System.IO;
using System.Resources;

namespace renrirel.Properties
{
    /// <summary>The program's images and sounds (Resources.resx); each is kept as base64 text.</summary>
    public static class Resources
    {
        static ResourceManager _rm;
        public static ResourceManager ResourceManager => _rm ?? (_rm = new ResourceManager("renrirel.Properties.Resources", typeof(Resources).Assembly));

        static byte[] Bytes(string name) => System.Convert.FromBase64String(ResourceManager.GetString(name));
        static Bitmap Png(string name) => new Bitmap(new MemoryStream(Bytes(name)));

        public static Stream Ring => new MemoryStream(Bytes("Ring"));
        public static Bitmap QUATEBEX_CI => Png("QUATEBEX_CI");
        public static Bitmap _16_QUATEBEX_CI => Png("_16_QUATEBEX_CI");
        public static Bitmap child_docking_white => Png("child_docking_white");
        public static Bitmap child_undocking_white => Png("child_undocking_white");
        public static Bitmap signal1 => Png("signal1");
        public static Bitmap signal2 => Png("signal2");
        public static Bitmap signal3 => Png("signal3");
        public static Bitmap signal4 => Png("signal4");
        public static Bitmap textAnnotation_makeDate => Png("textAnnotation_makeDate");
        public static Bitmap textAnnotation_settings => Png("textAnnotation_settings");
        public static Bitmap 메달1_금메달_20px => Png("메달1_금메달_20px");
        public static Bitmap 메달1_은메달_20px => Png("메달1_은메달_20px");
        public static Bitmap 메달1_동메달_20px => Png("메달1_동메달_20px");
        public static Bitmap 메달1_석메달_20px => Png("메달1_석메달_20px");
        public static Bitmap cht_btn_horizon_trend => Png("cht_btn_horizon_trend");
        public static Bitmap cht_btn_horizon_trend_enabled => Png("cht_btn_horizon_trend_enabled");
        public static Bitmap cht_btn_vertical_trend => Png("cht_btn_vertical_trend");
        public static Bitmap cht_btn_vertical_trend_enabled => Png("cht_btn_vertical_trend_enabled");
        public static Bitmap cht_btn_trend => Png("cht_btn_trend");
        public static Bitmap cht_btn_trend_enabled => Png("cht_btn_trend_enabled");
        public static Bitmap cht_btn_text => Png("cht_btn_text");
        public static Bitmap cht_btn_text_enabled => Png("cht_btn_text_enabled");
        public static Bitmap cht_btn_changeline => Png("cht_btn_changeline");
        public static Bitmap cht_btn_changeline_enabled => Png("cht_btn_changeline_enabled");
        public static Bitmap cht_btn_back_trend => Png("cht_btn_back_trend");
        public static Bitmap cht_btn_back_trend_enabled => Png("cht_btn_back_trend_enabled");
        public static Bitmap cht_btn_init_trend => Png("cht_btn_init_trend");
        public static Bitmap cht_btn_init_trend_enabled => Png("cht_btn_init_trend_enabled");
        public static Bitmap cht_btn_init_all => Png("cht_btn_init_all");
        public static Bitmap cht_btn_init_all_enabled => Png("cht_btn_init_all_enabled");
        public static Bitmap cht_btn_save_chart => Png("cht_btn_save_chart");
        public static Bitmap cht_btn_save_chart_enabled => Png("cht_btn_save_chart_enabled");
        public static Bitmap cht_btn_load_chart => Png("cht_btn_load_chart");
        public static Bitmap cht_btn_load_chart_enabled => Png("cht_btn_load_chart_enabled");
    }
}
