/*
 * Holds the display and sound settings for one notification type, built either empty or from one
 * database row. Most properties raise PropertyChanged on set so a WPF settings view can bind to
 * them, but BACK_COLOR and FONT_COLOR do not. The brush properties convert those two color strings
 * to WPF brushes on each read and write them back as strings on set. The two Is_rdo booleans are
 * views of SOUND_TYPE that let a pair of radio buttons choose the sound type.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DorneVan.Models
{
    public class TypeNoteficationSettings : INotifyPropertyChanged
    {
        public Enum.NoteficationType Type { get; set; }
        public string Name { get; set; }
        private string mMESSAGE;
        public string MESSAGE { get { return mMESSAGE; } set { mMESSAGE = value; OnPropertyChanged("MESSAGE"); } }
        private bool isEnabled;
        public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; OnPropertyChanged("IsEnabled"); } }
        private bool isSoundEnabled;
        public bool IsSoundEnabled { get { return isSoundEnabled; } set { isSoundEnabled = value; OnPropertyChanged("IsSoundEnabled"); } }
        private bool iS_ORDERNUMBER_SOUNDENABLED;
        public bool IS_ORDERNUMBER_SOUNDENABLED { get { return iS_ORDERNUMBER_SOUNDENABLED; } set { iS_ORDERNUMBER_SOUNDENABLED = value; OnPropertyChanged("IS_ORDERNUMBER_SOUNDENABLED"); } }
        private bool iS_POPUPMESSAGE_VISIBLE;
        public bool IS_POPUPMESSAGE_VISIBLE { get { return iS_POPUPMESSAGE_VISIBLE; } set { iS_POPUPMESSAGE_VISIBLE = value; OnPropertyChanged("IS_POPUPMESSAGE_VISIBLE"); } }
        private string tTIME_POPUPMESSAGE_VISIBLE;
        public string TIME_POPUPMESSAGE_VISIBLE { get { return tTIME_POPUPMESSAGE_VISIBLE; } set { tTIME_POPUPMESSAGE_VISIBLE = value; OnPropertyChanged("TIME_POPUPMESSAGE_VISIBLE"); } }
        /// <summary>
        /// BACK_COLOR and FONT_COLOR hold color text that BrushConverter parses, such as "#ffffff".
        /// They raise no PropertyChanged, so views bound to the brush properties do not refresh
        /// when these are set directly.
        /// </summary>
        public string BACK_COLOR { get; set; }
        public string FONT_COLOR { get; set; }
        private string fFONT_SIZE;
        public string FONT_SIZE { get { return fFONT_SIZE; } set { fFONT_SIZE = value; OnPropertyChanged("FONT_SIZE"); } }
        private string sSOUND_FILE_PATH;
        public string SOUND_FILE_PATH { get { return sSOUND_FILE_PATH; } set { sSOUND_FILE_PATH = value; OnPropertyChanged("SOUND_FILE_PATH"); } }
        private string sSPEACH_TXT;
        public string SPEACH_TXT { get { return sSPEACH_TXT; } set { sSPEACH_TXT = value; OnPropertyChanged("SPEACH_TXT"); } }
        private Enum.SoundType sSOUND_TYPE;
        public Enum.SoundType SOUND_TYPE { get { return sSOUND_TYPE; } set { sSOUND_TYPE = value; OnPropertyChanged("SOUND_TYPE"); } }
        private string oOutputDeviceId;
        public string OutputDeviceId { get => oOutputDeviceId; set { oOutputDeviceId = value; OnPropertyChanged("OutputDeviceId"); } }

        public TypeNoteficationSettings()
        {
        }
        /// <summary>
        /// TYPE must hold integer text, and the boolean columns must hold non-null bools, or the
        /// parse or cast throws. A null popup time, font size or sound type takes its default.
        /// </summary>
        public TypeNoteficationSettings(System.Data.DataRow row, bool isGeneralNoteficationEnabled)
        {
            Type = (Enum.NoteficationType)int.Parse(row["TYPE"]?.ToString());
            Name = row["TITEL"]?.ToString() ?? "";
            MESSAGE = row["MESSAGE"]?.ToString() ?? "";
            // Because && stops early, IS_ENABLED is not read when the general flag is false, so
            // its cast cannot throw then.
            IsEnabled = isGeneralNoteficationEnabled && (bool)row["IS_ENABLED"];
            IsSoundEnabled = (bool)row["IS_SOUNDENABLED"];
            IS_ORDERNUMBER_SOUNDENABLED = (bool)row["IS_ORDERNUMBER_SOUNDENABLED"];
            IS_POPUPMESSAGE_VISIBLE = (bool)row["IS_POPUPMESSAGE_VISIBLE"];
            // The popup time stays text, and only a DB null takes "3".
            TIME_POPUPMESSAGE_VISIBLE = row.IsNull("TIME_POPUPMESSAGE_VISIBLE") ? "3" : row["TIME_POPUPMESSAGE_VISIBLE"].ToString();
            BACK_COLOR = row["BACK_COLOR"]?.ToString() ?? "#ffffff";
            FONT_COLOR = row["FONT_COLOR"]?.ToString() ?? "#000000";
            FONT_SIZE = row.IsNull("FONT_SIZE") ? "16.0" : row["FONT_SIZE"].ToString();
            SOUND_FILE_PATH = row["SOUND_FILE_PATH"]?.ToString() ?? "";
            SPEACH_TXT = row["SPEACH_TXT"]?.ToString() ?? "";
            // A DB null sound type parses "0" and casts it to the enum.
            SOUND_TYPE = (Enum.SoundType)int.Parse(row.IsNull("SOUND_TYPE") ? "0" : row["SOUND_TYPE"].ToString());
            OutputDeviceId = row["GENERAL_OUTPUT_SOUND_DEVICE"]?.ToString() ?? "";
        }

        /// <summary>
        /// Builds a new brush on every read. FONT_COLOR is converted first and discarded, so a font
        /// color that fails to convert also makes this return White, even when BACK_COLOR is valid.
        /// </summary>
        public Brush BackColorAsBrush
        {
            get
            {
                try
                {
                    var b = (Brush)new BrushConverter().ConvertFromString(FONT_COLOR);
                    return (Brush)new BrushConverter().ConvertFromString(BACK_COLOR);
                }
                catch
                {
                    return Brushes.White;
                }
            }
        }
        /// <summary>
        /// Works like BackColorAsBrush with the roles swapped: BACK_COLOR is converted and
        /// discarded first, so either color failing returns Black. The setter stores the brush's
        /// ToString text in FONT_COLOR without raising PropertyChanged.
        /// </summary>
        public Brush TxtColorAsBrush
        {
            get
            {
                try
                {
                    var b = (Brush)new BrushConverter().ConvertFromString(BACK_COLOR);
                    return (Brush)new BrushConverter().ConvertFromString(FONT_COLOR);
                }
                catch
                {
                    return Brushes.Black;
                }
            }
            set => FONT_COLOR = value.ToString();
        }
        private SolidColorBrush backColorAsSolidColorBrush;
        /// <summary>
        /// Reads like BackColorAsBrush but casts to SolidColorBrush. The setter writes the brush
        /// text to BACK_COLOR, so the next read returns a brush parsed from that text, and it
        /// notifies only this property's name.
        /// </summary>
        public SolidColorBrush BackColorAsSolidColorBrush
        {
            get
            {
                try
                {
                    var b = (SolidColorBrush)new BrushConverter().ConvertFromString(FONT_COLOR);
                    return (SolidColorBrush)new BrushConverter().ConvertFromString(BACK_COLOR);
                }
                catch
                {
                    return Brushes.White;
                }
            }
            set
            {
                BACK_COLOR = value.ToString();
                backColorAsSolidColorBrush = value;
                OnPropertyChanged("BackColorAsSolidColorBrush");
            }
        }

        private SolidColorBrush txtColorAsSolidColorBrush;
        /// <summary>
        /// Same as BackColorAsSolidColorBrush but for FONT_COLOR, falling back to Black.
        /// </summary>
        public SolidColorBrush TxtColorAsSolidColorBrush
        {
            get
            {
                try
                {
                    var b = (SolidColorBrush)new BrushConverter().ConvertFromString(BACK_COLOR);
                    return (SolidColorBrush)new BrushConverter().ConvertFromString(FONT_COLOR);
                }
                catch
                {
                    return Brushes.Black;
                }
            }
            set
            {
                FONT_COLOR = value.ToString();
                txtColorAsSolidColorBrush = value;
                OnPropertyChanged("TxtColorAsSolidColorBrush");
            }
        }

        private bool is_rdoplaySoundFile_Checked;
        public bool Is_rdoplaySoundFile_Checked
        {
            // The getter derives the value from SOUND_TYPE on each read and overwrites the field
            // with it. Setting true makes SOUND_TYPE File. Setting false leaves SOUND_TYPE
            // unchanged, so the getter keeps returning true until another option changes it.
            get => is_rdoplaySoundFile_Checked = (SOUND_TYPE == Enum.SoundType.File);
            set
            {
                if (value)
                    SOUND_TYPE = Enum.SoundType.File;
                is_rdoplaySoundFile_Checked = value;
                OnPropertyChanged("Is_rdoplaySoundFile_Checked");
            }
        }
        private bool is_rdoPronounceMessage_Checked;
        public bool Is_rdoPronounceMessage_Checked
        {
            // Same pattern for Speach: setting true makes SOUND_TYPE Speach, so the file option's
            // getter returns false on its next read.
            get => is_rdoPronounceMessage_Checked = (SOUND_TYPE == Enum.SoundType.Speach);
            set
            {
                if (value)
                    SOUND_TYPE = Enum.SoundType.Speach;
                is_rdoPronounceMessage_Checked = value;
                OnPropertyChanged("Is_rdoPronounceMessage_Checked");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The callers in this class pass the name explicitly, and CallerMemberName fills it in
        /// only when the argument is left out.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
