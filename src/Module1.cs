using System;
using System.Windows.Forms;

namespace TextEdi
{
    // Anzeigemodus des Formulars: TextDispOn zeigt ein Text Dokument, BinaryDispOff kein Dokument.
    public enum DisplayMode
    {
        BinaryDispOff,
        TextDispOn,
        BinaryDispOn,
        BinDump
    }

    public enum TextOrientation
    {
        TAalignLeftSelected,
        TAalignCenterSelected,
        TAalignRightSelected
    }

    public enum FontStyles
    {
        Regular,
        Bold,
        Italic,
        BoldItalic
    }

    public enum FontSizes
    {
        FontSize8,
        FontSize10,
        FontSize14,
        FontSize16
    }

    // Die Suche wiederholt sich, solange der Status größer 0 und kleiner SEARCH_END ist.
    public enum SearchSatus
    {
        COMPLETE,
        RESUME,
        SEARCH_END
    }

    /// <summary>
    /// Gemeinsamer Zustand des Programms und sein Startpunkt.
    /// </summary>
    public static class Module1
    {
        public static DisplayMode DispMode = DisplayMode.BinaryDispOff;
        // Das Verblassen bei Deaktivierung ist an, bis Stop_Deactivation_Main es ausschaltet.
        public static bool DoDeactivate = true;
        public static TextOrientation TBTextAlign;
        public static FontStyles TBFontStyles;
        public static FontSizes TBFontSize;
        public static ulong OpenFileLength;

        [STAThread]
        public static void Main()
        {
            Application.Run(new TextEdi_DE());
        }
    }
}
