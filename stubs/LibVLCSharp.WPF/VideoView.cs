// Stand-in for the VideoView control of the LibVLCSharp.WPF package, which is not served here.
// It only holds the MediaPlayer that MainWindow hands it; it draws no video.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.videolan.org/libvlcsharp/wpf", "LibVLCSharp.WPF")]

namespace LibVLCSharp.WPF
{
    public class VideoView : ContentControl
    {
        public LibVLCSharp.Shared.MediaPlayer? MediaPlayer { get; set; }
    }
}
