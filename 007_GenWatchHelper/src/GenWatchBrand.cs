/*
 * Defines application color themes: a base class fills a palette and copies each palette color
 * onto per-control color fields, and five subclasses change palette entries and copy them again.
 * Each theme class exposes one statically created object through its own Instance property, so UI
 * code reads ready-made colors such as ButtonBackColor. The order inside every constructor
 * matters: palette entries must be set before SetPaletteToControls runs, because the control
 * fields hold copies of Color values. A small attribute class carries a brand name string.
 */
using System.Drawing;
using System;

namespace GenWatchHelper
{
    /// <summary>
    /// Base theme with the default palette values and the name "GenWatch3". Subclasses reuse its
    /// fields and copy routine, and change the palette and, for one brand, the name.
    /// </summary>
    public class GenWatchBrand
    {
        /// <summary>
        /// Holds an instance to Singleton
        /// </summary>
        private static readonly GenWatchBrand instance = new GenWatchBrand();

        /// <summary>
        /// Colors read by UI code, each set from a palette entry by SetPaletteToControls. Color is
        /// a value type, so later edits to Palette do not reach these fields until that method runs
        /// again.
        /// </summary>
        public Color ButtonBackColor;
        public Color ButtonTextColor;
        public Color LabelBackColor;
        public Color LabelTextColor;
        public Color InfoTextColor;
        public Color LabelInfoTextColor;
        public Color LabelInfoBackColor;
        public Color LabelAttentionTextColor;

        /// <summary>
        /// Several fields share one source. Form, label, main menu, status bar and check box all
        /// take Control/ControlText, and list view and text box both take
        /// ControlLightLight/ControlLightLightText.
        /// </summary>
        public Color FormBackColor;
        public Color FormTextColor;
        public Color PanelBackColor;
        public Color PanelTextColor;
        public Color ListViewBackColor;
        public Color ListViewTextColor;
        public Color MainMenuBackColor;
        public Color MainMenuTextColor;
        public Color StatusBarBackColor;
        public Color StatusBarTextColor;
        public Color TextBoxBackColor;
        public Color TextBoxTextColor;
        public Color CheckBoxBackColor;
        public Color CheckBoxTextColor;
        public Color LinkTextColor;
        public Color LinkVisitedTextColor;
        public Color ControlAttention;
        public Color ControlAttentionText;
        public Color ControlActive;
        public Color ControlActiveText;
        public Color ControlInactive;
        public Color ControlInactiveText;
        public Color HighlightControlColor;
        public Color HighlightControlTextColor;

        /// <summary>
        /// Set from DefaultApplicationName in the base constructor; of the subclasses only
        /// TRBOBrand replaces it.
        /// </summary>
        public string ApplicationName;


        /// <summary>
        /// Created by the field initializer before any constructor body runs, so it exists when the
        /// base constructor copies it. Entries a subclass never assigns keep BrandPalette's
        /// defaults; for example, no subclass sets Highlight or HighlightText.
        /// </summary>
        public BrandPalette Palette = new BrandPalette();

        /// <summary>
        /// In a subclass this body runs first and fills the control fields from the default
        /// palette. The subclass constructor then edits the palette and must call
        /// SetPaletteToControls again, or the fields keep these defaults.
        /// </summary>
        public GenWatchBrand()
        {
            ApplicationName = DefaultApplicationName;
            SetPaletteToControls();
        }

        /// <summary>
        /// Returns the base-theme object. Each subclass declares its own static Instance of the
        /// same name, so TRBOBrand.Instance yields the TRBOBrand object while
        /// GenWatchBrand.Instance yields this one.
        /// </summary>
        public static GenWatchBrand Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Protected so subclasses can rerun it after changing the palette.
        /// </summary>
        protected void SetPaletteToControls()
        {
            ButtonBackColor = Palette.ControlLight;
            ButtonTextColor = Palette.ControlLightText;
            LabelBackColor = Palette.Control;
            LabelTextColor = Palette.ControlText;
            InfoTextColor = Palette.InfoText;
            LabelInfoTextColor = Palette.InfoLabelText;
            LabelInfoBackColor = Palette.InfoLabel;
            LabelAttentionTextColor = Palette.AttentionText;
            FormBackColor = Palette.Control;
            FormTextColor = Palette.ControlText;
            PanelBackColor = Palette.ControlDark;
            PanelTextColor = Palette.ControlDarkText;
            ListViewBackColor = Palette.ControlLightLight;
            ListViewTextColor = Palette.ControlLightLightText;
            MainMenuBackColor = Palette.Control;
            MainMenuTextColor = Palette.ControlText;
            StatusBarBackColor = Palette.Control;
            StatusBarTextColor = Palette.ControlText;
            TextBoxBackColor = Palette.ControlLightLight;
            TextBoxTextColor = Palette.ControlLightLightText;
            CheckBoxBackColor = Palette.Control;
            CheckBoxTextColor = Palette.ControlText;
            LinkTextColor = Palette.LinkText;
            LinkVisitedTextColor = Palette.LinkVisitedText;
            ControlAttention = Palette.ControlAttention;
            ControlAttentionText = Palette.ControlAttentionText;
            ControlActive = Palette.ControlActive;
            ControlActiveText = Palette.ControlActiveText;
            // Inactive controls use the ControlDarkDark pair rather than a dedicated palette
            // entry.
            ControlInactive = Palette.ControlDarkDark;
            ControlInactiveText = Palette.ControlDarkDarkText;
            HighlightControlColor = Palette.Highlight;
            HighlightControlTextColor = Palette.HighlightText;
        }

        /// <summary>
        /// Not virtual, so a subclass changes the name by assigning ApplicationName after base
        /// construction.
        /// </summary>
        public string DefaultApplicationName
        {
            get { return "GenWatch3"; }
        }

    }

    /// <summary>
    /// Theme with a dark blue background, light text and its own application name.
    /// </summary>
    public class TRBOBrand : GenWatchBrand
    {
        /// <summary>
        /// Holds an instance to Singleton
        /// </summary>
        private static readonly TRBOBrand instance = new TRBOBrand();

        /// <summary>
        /// Base construction has already run with the default palette; the assignments below
        /// override it.
        /// </summary>
        public TRBOBrand()
        {
            ApplicationName = "GW3-TRBO";
            Palette.ControlLightLight = Color.White;
            Palette.ControlLightLightText = Color.Black;
            // FromArgb with three arguments gives an opaque color (alpha 255). All four background
            // entries use this blue, so buttons, forms, panels and inactive controls differ only
            // in text color: white, white, dark gray and light gray.
            Palette.ControlLight = Color.FromArgb(30, 70, 112);
            Palette.ControlLightText = Color.White;
            Palette.Control = Color.FromArgb(30, 70, 112);
            Palette.ControlText = Color.White;
            Palette.ControlDark = Color.FromArgb(30, 70, 112);
            Palette.ControlDarkText = Color.DarkGray;
            Palette.ControlDarkDark = Color.FromArgb(30, 70, 112);
            Palette.ControlDarkDarkText = Color.LightGray;
            Palette.LinkText = Color.Orange;
            Palette.ControlAttention = Color.Orange;
            Palette.ControlAttentionText = Color.Black;
            Palette.AttentionText = Color.Red;
            Palette.ControlActive = Color.Lime;
            Palette.ControlActiveText = Color.Green;
            Palette.LinkVisitedText = Color.LightGray;
            Palette.InfoText = Color.DarkCyan;
            Palette.InfoLabel = Color.DarkCyan;
            
            // Needed after the palette edits; without it the control fields keep the base
            // defaults.
            SetPaletteToControls();
        }

        public static TRBOBrand Instance
        {
            get
            {
                return instance;
            }
        }

    }

    /// <summary>
    /// Light gray theme with black text. It keeps the base name, and because it does not set
    /// InfoText or InfoLabel, it keeps the default info colors.
    /// </summary>
    public class GenesisBrand : GenWatchBrand
    {
        /// <summary>
        /// Holds an instance to Singleton
        /// </summary>
        private static readonly GenesisBrand instance = new GenesisBrand();

        public GenesisBrand()
        {
            Palette.ControlLightLight = Color.FromArgb(240, 240, 240);
            Palette.ControlLightLightText = Color.Black;
            Palette.ControlLight = Color.LightGray;
            Palette.ControlLightText = Color.Black;
            Palette.Control = Color.LightGray;
            Palette.ControlText = Color.Black;
            Palette.ControlDark = Color.LightGray;
            Palette.ControlDarkText = Color.Gray;
            Palette.ControlDarkDark = Color.LightGray;
            Palette.ControlDarkDarkText = Color.DarkGray;
            Palette.LinkText = Color.DarkOrange;
            Palette.ControlAttention = Color.DarkOrange;
            Palette.ControlAttentionText = Color.Black;
            Palette.AttentionText = Color.Red;
            Palette.ControlActive = Color.Lime;
            Palette.ControlActiveText = Color.Green;
            Palette.LinkVisitedText = Color.Blue;

            SetPaletteToControls();
        }

        public static GenesisBrand Instance
        {
            get
            {
                return instance;
            }
        }

    }

    /// <summary>
    /// Pale green-gray theme with black text and the base application name.
    /// </summary>
    public class QuaravanBrand : GenWatchBrand
    {
        /// <summary>
        /// Holds an instance to Singleton
        /// </summary>
        private static readonly QuaravanBrand instance = new QuaravanBrand();

        public QuaravanBrand()
        {
            Palette.ControlLightLight = Color.White;
            Palette.ControlLightLightText = Color.Black;
            Palette.ControlLight = Color.FromArgb(193, 218, 214);
            Palette.ControlLightText = Color.Black;
            Palette.Control = Color.FromArgb(193, 218, 214);
            Palette.ControlText = Color.Black;
            Palette.ControlDark = Color.FromArgb(193, 218, 214);
            // Panel text is nearly white (245, 250, 250) on the shared (193, 218, 214) background,
            // and inactive text is a darker shade (160, 195, 189) of it.
            Palette.ControlDarkText = Color.FromArgb(245, 250, 250);
            Palette.ControlDarkDark = Color.FromArgb(193, 218, 214);
            Palette.ControlDarkDarkText =   Color.FromArgb(160,195,189);
            Palette.LinkText = Color.Orange;
            Palette.ControlAttention = Color.Orange;
            Palette.ControlAttentionText = Color.Black;
            Palette.AttentionText = Color.Red;
            Palette.ControlActive = Color.Lime;
            Palette.ControlActiveText = Color.Green;
            Palette.LinkVisitedText = Color.Blue;
            Palette.InfoText = Color.DarkCyan;
            Palette.InfoLabel = Color.DarkCyan;

            SetPaletteToControls();
        }

        public static QuaravanBrand Instance
        {
            get
            {
                return instance;
            }
        }

    }

    /// <summary>
    /// Takes background and text colors from the operating system's SystemColors and keeps only the
    /// attention, link and active colors fixed.
    /// </summary>
    public class ZENTATROBrand : GenWatchBrand
    {
        /// <summary>
        /// Holds an instance to Singleton
        /// </summary>
        private static readonly ZENTATROBrand instance = new ZENTATROBrand();

        public ZENTATROBrand()
        {
            // Window/WindowText go to list views and text boxes. All other pairs use
            // Control/ControlText, so panels and inactive controls look like forms.
            Palette.ControlLightLight = System.Drawing.SystemColors.Window;
            Palette.ControlLightLightText = System.Drawing.SystemColors.WindowText;
            Palette.ControlLight = System.Drawing.SystemColors.Control;
            Palette.ControlLightText = System.Drawing.SystemColors.ControlText;
            Palette.Control = System.Drawing.SystemColors.Control;
            Palette.ControlText = System.Drawing.SystemColors.ControlText;
            Palette.ControlDark = System.Drawing.SystemColors.Control;
            Palette.ControlDarkText = System.Drawing.SystemColors.ControlText;
            Palette.ControlDarkDark = System.Drawing.SystemColors.Control;
            Palette.ControlDarkDarkText = System.Drawing.SystemColors.ControlText;
            Palette.LinkText = Color.Orange;
            Palette.ControlAttention = Color.Orange;
            Palette.ControlAttentionText = Color.Black;
            Palette.AttentionText = Color.Red;
            Palette.ControlActive = Color.Lime;
            Palette.ControlActiveText = Color.Green;
            Palette.LinkVisitedText = Color.Blue;

            SetPaletteToControls();
        }

        public static ZENTATROBrand Instance
        {
            get
            {
                return instance;
            }
        }

    }

    /// <summary>
    /// White theme with black text and gray (197, 197, 197) text on panels and inactive controls.
    /// </summary>
    public class TorvitecBrand : GenWatchBrand
    {
        /// <summary>
        /// Holds an instance to Singleton
        /// </summary>
        private static readonly TorvitecBrand instance = new TorvitecBrand();

        public TorvitecBrand()
        {
            // List views and text boxes get near-white (240, 240, 240), set apart from the white
            // forms and buttons.
            Palette.ControlLightLight = Color.FromArgb(240, 240, 240);
            Palette.ControlLightLightText = Color.Black;
            Palette.ControlLight = Color.White;
            Palette.ControlLightText = Color.Black;
            Palette.Control = Color.White;
            Palette.ControlText = Color.Black;
            Palette.ControlDark = Color.White;
            Palette.ControlDarkText = Color.FromArgb(197, 197, 197);
            Palette.ControlDarkDark = Color.White;
            Palette.ControlDarkDarkText = Color.FromArgb(197, 197, 197);
            Palette.LinkText = Color.Orange;
            Palette.ControlAttention = Color.Orange;
            Palette.ControlAttentionText = Color.Black;
            Palette.AttentionText = Color.Red;
            Palette.ControlActive = Color.Lime;
            Palette.ControlActiveText = Color.Green;
            Palette.LinkVisitedText = Color.Blue;

            SetPaletteToControls();
        }

        public static TorvitecBrand Instance
        {
            get
            {
                return instance;
            }
        }

    }

    /// <summary>
    /// Attribute holding one brand name. It declares no AttributeUsage, so the defaults apply: any
    /// target, one use per element, inherited.
    /// </summary>
    public class BrandingsIncludedAttribute : Attribute
    {
        protected string branding;



        public string Branding
        {
            get { return branding; }
            set { branding = value; }
        }

        /// <summary>
        /// Stores brand as given, with no check for null or empty; the Branding setter can replace
        /// it later.
        /// </summary>
        public BrandingsIncludedAttribute(string brand)
        {
            branding = brand;

        }
        

    }

}
