using System.IO;

namespace ModuleJournalModulePrismStyle.Utilities
{
    /// <summary> Paths of the module's marker images. </summary>
    public static class Misc
    {
        private const string ImageFolder = "pack://application:,,,/JournalPrismstyle;component/Resources/Images/";

        /// <summary> Path of the image of the marker named <paramref name="name"/>. </summary>
        public static string GetImagePath(string name)
        {
            return ImageFolder + name + ".png";
        }

        /// <summary> Name of the marker whose image is at <paramref name="path"/>. </summary>
        public static string GetImageName(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }
    }
}
