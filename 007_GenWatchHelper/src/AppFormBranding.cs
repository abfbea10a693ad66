/*
 * Applies the current product brand to a window and everything inside it by recoloring controls
 * and replacing the default product name in their text. GetBrand turns the brand setting into a
 * brand object, BrandForm or BrandControl starts the walk, and BrandControl visits a control and
 * then each of its children recursively, calling ApplyBrand on each one. ApplyBrand picks colors
 * by matching the control's full type name, so only the exact types it lists are styled. A static
 * flag, set by BrandForm from the form's namespace, changes how some control types are styled on
 * later calls. BrandPalette separately holds a default set of system and fixed colors.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Genesis.Components;
using GenWatchHelper.Controls;

namespace GenWatchHelper
{
    /// <summary>
    /// Static helpers only; the one piece of state is the flag below, which every call in this
    /// class shares.
    /// </summary>
    public class AppFormBranding
    {
        /// <summary>
        /// Read by ApplyBrand to give combo boxes, track bars, coordinate controls, list views and
        /// grids a different look. BrandForm is the only place that sets it, from each form's
        /// namespace, so the value from the latest BrandForm call carries over to later calls
        /// that brand a single control.
        /// </summary>
        private static bool isTrioForm = false;
        /// <summary>
        /// Reads AppBranding.Instance.Brand on every call and returns that brand's singleton, so a
        /// change to the setting affects the next branding call. Any value not listed here,
        /// including new enum members, gets the base GenWatchBrand.Instance.
        /// </summary>
        public static GenWatchBrand GetBrand()
        {
            switch (AppBranding.Instance.Brand)
            {
                case GenWatchBrandings.Quaravan: return QuaravanBrand.Instance;
                case GenWatchBrandings.Genesis: return GenesisBrand.Instance;
                case GenWatchBrandings.Torvitec: return TorvitecBrand.Instance;
                case GenWatchBrandings.TRBO: return TRBOBrand.Instance;
				case GenWatchBrandings.ZENTATRO: return ZENTATROBrand.Instance;
                default: return GenWatchBrand.Instance;
            }
        }

        /// <summary>
        /// Entry point for a whole window: it chooses the brand, may set the shared flag, and
        /// brands the form and all of its descendants.
        /// </summary>
        public static void BrandForm(Form aform)
        {
            GenWatchBrand brand = GetBrand();
            // Matches a substring of the form class's namespace. For example, a form in
            // "Trio.Views" or "X.AssetModule.Y" sets the flag, while a form in any other namespace
            // clears it.
            isTrioForm = false;
            if (aform.GetType().Namespace.ToString().Contains("Trio") || aform.GetType().Namespace.ToString().Contains("AssetModule"))
            {
                isTrioForm = true;
            }
            BrandControl(aform, brand);
        }

        /// <summary>
        /// Brands a single control tree with the current brand without reading the form's
        /// namespace, so Trio-specific styling here depends on whatever an earlier BrandForm call
        /// left in the flag.
        /// </summary>
        public static void BrandControl(Control C)
        {
            GenWatchBrand brand = GetBrand();
            BrandControl(C, brand);
        }


        /// <summary>
        /// Depth-first, parent before children: a control is styled before any of its children are
        /// visited. LinkLabel relies on this order, because it copies its parent's BackColor after
        /// the parent has already been recolored.
        /// </summary>
        public static void BrandControl(Control c, GenWatchBrand brand)
        {
            ApplyBrand(c, brand);
            // Only Controls are visited. ToolStrip items are not Controls, so they are handled
            // inside ApplyBrand.
            foreach (Control child in c.Controls)
            {
                BrandControl(child, brand);
            }
        }

        /// <summary>
        /// Works in three steps: rename the product in tool strip items, rename it in the control's
        /// own Text, then set colors by type. Forms stop after the second step, and any type not
        /// named in the switch gets only the renaming.
        /// </summary>
        private static void ApplyBrand(Control c, GenWatchBrand brand)
        {
            // The exact type comparison means subclasses such as MenuStrip or the custom strips do
            // not get their item captions renamed in this step.
            if ((c.GetType() == typeof(StatusStrip)) || (c.GetType() == typeof(ToolStrip)))
            {
                foreach (ToolStripItem tsi in ((ToolStrip)c).Items)
                {
                    // Replacement is skipped when GWCommon.StringCompare reports that the default
                    // and brand names match, since there would be nothing to swap.
                    if (!GWCommon.StringCompare(brand.DefaultApplicationName, brand.ApplicationName))
                    {
                        tsi.Text = tsi.Text.Replace(brand.DefaultApplicationName, brand.ApplicationName);
                    }
                }
            }
            // Plain TextBox controls are left out by exact type, so their contents are never
            // rewritten. Subclasses such as MaskedTextBox and RichTextBox still pass this check.
            // For example, with default name "A" and brand name "B", a caption "A Setup" becomes
            // "B Setup".
            if ((c.GetType() != typeof(TextBox)) && (c.Text.Contains(brand.DefaultApplicationName)) && (!GWCommon.StringCompare(brand.DefaultApplicationName, brand.ApplicationName)))
            {
                c.Text = c.Text.Replace(brand.DefaultApplicationName, brand.ApplicationName);
            }
            // This uses "is", so every class derived from Form matches. The early return skips the
            // type switch, but BrandControl still goes on to brand the form's children.
            if (c is Form)
            {
                c.BackColor = brand.FormBackColor;
                c.ForeColor = brand.FormTextColor;
                return;
            }
            // Matches the runtime type's full name, with nested types written using '+' (for
            // example "UpDownBase+UpDownEdit"). A subclass whose name is not listed falls through
            // to default and gets no colors.
            switch(c.GetType().ToString())
            {
                case "Genesis.Components.CustomMenuStrip":
                    {
                        CustomMenuStrip ms = c as CustomMenuStrip;
                        // The custom menu strip keeps separate colors for selected and normal item
                        // text. Each item is also recolored below because strip items do not take
                        // the strip's colors from the Control walk.
                        ms.SelectedTextColor = brand.InfoTextColor;
                        ms.NormalTextColor = brand.MainMenuTextColor;
                        c.BackColor = brand.MainMenuBackColor;
                        c.ForeColor = brand.MainMenuTextColor;
                        foreach (ToolStripItem tsi in ms.Items)
                        {
                            tsi.BackColor = brand.MainMenuBackColor;
                            tsi.ForeColor = brand.MainMenuTextColor;
                        }
                        break;
                    }
                case "Genesis.Components.CustomToolStrip":
                    {
                        CustomToolStrip ts = c as CustomToolStrip;
                        ts.SelectedTextColor = brand.InfoTextColor;
                        // Unlike the menu strip, the normal text color is cleared to Color.Empty,
                        // and the items are left uncolored.
                        ts.NormalTextColor = Color.Empty;
                        c.BackColor = brand.MainMenuBackColor;
                        c.ForeColor = brand.MainMenuTextColor;
                        break;
                    }
                case "System.Windows.Forms.Label":
                case "System.Windows.Forms.GroupBox":
                    c.BackColor = brand.LabelBackColor;
                    c.ForeColor = brand.LabelTextColor;

                    break;
                case "System.Windows.Forms.CheckBox":
                    c.BackColor = brand.CheckBoxBackColor;
                    c.ForeColor = brand.CheckBoxTextColor;
                    CheckBox chk = c as CheckBox;
                    chk.FlatStyle = FlatStyle.Flat;
                    break;
                case "System.Windows.Forms.RadioButton":
                    c.BackColor = brand.CheckBoxBackColor;
                    c.ForeColor = brand.CheckBoxTextColor;
                    RadioButton rdo = c as RadioButton;
                    rdo.FlatStyle = FlatStyle.Flat;
                    break;
                case "System.Windows.Forms.Button":
                    c.BackColor = brand.ButtonBackColor;
                    c.ForeColor = brand.ButtonTextColor;
                    Button btn = c as Button;
                    // Flat buttons are given a minimum height. For example, a 20-pixel button
                    // grows to 24, while a 30-pixel button keeps its size.
                    if (btn.Height < 24)
                        btn.Height = 24;
                    btn.FlatStyle = FlatStyle.Flat;
                    break;
                // The edit box and arrow buttons inside a NumericUpDown are its child controls.
                // The recursion reaches them separately, and the UpDownEdit and UpDownButtons
                // cases below give them text box and button colors.
                case "System.Windows.Forms.NumericUpDown":
                case "GenWatchHelper.Controls.CustomNumericUpDown":
                    c.BackColor = brand.TextBoxBackColor;
                    c.ForeColor = brand.TextBoxTextColor;
                    // This uses the same 24-pixel minimum as buttons. The control is only ever
                    // made taller, never shorter.
                    if (c.Height < 24)
                        c.Height = 24;
                    NumericUpDown nud = c as NumericUpDown;
                    nud.BorderStyle = BorderStyle.FixedSingle;
                    break;
                case "System.Windows.Forms.UpDownBase+UpDownEdit":
                case "System.Windows.Forms.RichTextBox":
                    c.BackColor = brand.TextBoxBackColor;
                    c.ForeColor = brand.TextBoxTextColor;
                    break;
                case "System.Windows.Forms.StatusStrip":
                    c.BackColor = brand.StatusBarBackColor;
                    c.ForeColor = brand.StatusBarTextColor;
                    break;
                case "System.Windows.Forms.LinkLabel":
                    // The link takes its parent's already branded background so it blends in.
                    // Without a parent it falls back to the label color.
                    if (c.Parent != null)
                    {
                        c.BackColor = c.Parent.BackColor;
                    }
                    else
                    {
                        c.BackColor = brand.LabelBackColor;
                    }
                    // All four link states get the same color, so the link's color never changes
                    // with hover, click, visit or disabled state.
                    c.ForeColor = brand.LinkTextColor;
                    LinkLabel ll = c as LinkLabel;
                    ll.ActiveLinkColor = brand.LinkTextColor;
                    ll.DisabledLinkColor = brand.LinkTextColor;
                    ll.LinkColor = brand.LinkTextColor;
                    ll.VisitedLinkColor = brand.LinkTextColor;
                    break;
                // Three combo box types share one branch. On flagged forms they are drawn flat,
                // and only the exact framework ComboBox is also switched to DropDownList, which
                // stops free typing. On other forms they use the system look.
                case "Trio.Helpers.Controls.GenComboBox":
                case "System.Windows.Forms.ComboBox":
                case "GenWatchHelper.Controls.CustomComboBox":
                    ComboBox cb = c as ComboBox;
                    if (isTrioForm)
                    {
                        cb.FlatStyle = FlatStyle.Flat;
                        if (c.GetType().ToString().Equals("System.Windows.Forms.ComboBox"))
                        {
                            cb.DropDownStyle = ComboBoxStyle.DropDownList;
                        }
                    }
                    else
                    {
                        cb.FlatStyle = FlatStyle.System;
                    }
                    c.BackColor = brand.TextBoxBackColor;
                    c.ForeColor = brand.TextBoxTextColor;
                    break;
                case "System.Windows.Forms.TextBox":
                    c.BackColor = brand.TextBoxBackColor;
                    c.ForeColor = brand.TextBoxTextColor;
                    TextBox tb = c as TextBox;
                    tb.BorderStyle = BorderStyle.FixedSingle;
                    break;
                case "System.Windows.Forms.MaskedTextBox":
                    c.BackColor = brand.TextBoxBackColor;
                    c.ForeColor = brand.TextBoxTextColor;
                    MaskedTextBox mtb = c as MaskedTextBox;
                    mtb.BorderStyle = BorderStyle.FixedSingle;
                    break;
                case "GenWatchHelper.Controls.ucF1Help":
                    c.BackColor = brand.LabelBackColor;
                    c.ForeColor = brand.LabelTextColor;
                    break;
                case "GenDX.gdiGrid":
                    // Only the text color is set, to the system window text color, and the
                    // background is left alone.
                    c.ForeColor = SystemColors.WindowText;
                    break;
                case "GenWatchHelper.Controls.UserInputTextBox":
                    c.BackColor = brand.TextBoxBackColor;
                    c.ForeColor = brand.TextBoxTextColor;
                    UserInputTextBox uitb = c as UserInputTextBox;
                    uitb.BorderStyle = BorderStyle.FixedSingle;
                    break;
                case "System.Windows.Forms.TrackBar":
                    // Track bars are recolored only on flagged forms. Elsewhere they keep their
                    // existing colors.
                    if (isTrioForm)
                        c.BackColor = brand.MainMenuBackColor;
                    break;
                case "GenWatchHelper.Controls.ucCoordinatesDegrees":
                    // The coordinate control's latitude and longitude backgrounds get text box
                    // colors and its own background gets the menu color, but only on flagged
                    // forms.
                    if (isTrioForm)
                    {
                        ucCoordinatesDegrees ucc = c as ucCoordinatesDegrees;
                        ucc.LatitudeBackgroundColor = brand.TextBoxBackColor;
                        ucc.LongitudeBackgroundColor = brand.TextBoxBackColor;
                        c.BackColor = brand.MainMenuBackColor;
                    }
                    break;
                case "Telerik.WinControls.UI.RadTextBoxControl":
                    // No form of this suite creates this control (its library is not used), so
                    // the name is only matched and nothing is colored.
                    break;
                case "System.Windows.Forms.TabControl":
                case "System.Windows.Forms.PropertyGridInternal.HotCommands":
                case "System.Windows.Forms.HScrollBar":
                case "System.Windows.Forms.VScrollBar":
                case "System.Windows.Forms.UpDownBase+UpDownButtons":
                    // Tabs, scroll bars, the up-down arrows and the property grid's command area
                    // all use the button colors.
                    c.BackColor = brand.ButtonBackColor;
                    c.ForeColor = brand.ButtonTextColor;
                    break;
                case "System.Windows.Forms.ToolStripPanel":
                case "System.Windows.Forms.ToolStripContentPanel":
                case "System.Windows.Forms.ToolStripContainer":
                case "System.Windows.Forms.MenuStrip":
                case "System.Windows.Forms.ToolStrip":
                    c.BackColor = brand.MainMenuBackColor;
                    c.ForeColor = brand.MainMenuTextColor;
                    break;
                case "System.Windows.Forms.ListView":
                    // List views are always recolored, but only get a single-line border on forms
                    // without the flag.
                    c.BackColor = brand.ListViewBackColor;
                    c.ForeColor = brand.ListViewTextColor;
                    if (isTrioForm == false)
                    {
                        ListView lv = c as ListView;
                        lv.BorderStyle = BorderStyle.FixedSingle;
                    }
                    break;
                case "System.Windows.Forms.ListBox":
                    c.BackColor = brand.ListViewBackColor;
                    c.ForeColor = brand.ListViewTextColor;
                    ListBox lb = c as ListBox;
                    lb.BorderStyle = BorderStyle.FixedSingle;
                    break;
                case "System.Windows.Forms.TreeView":
                case "GenWatchHelper.Controls.CustomTreeView":
                case "System.Windows.Forms.CheckedListBox":
                case "System.Windows.Forms.PropertyGridInternal.PropertyGridView":
                case "Genesis.Components.CheckTreeView":
                case "Genesis.Components.MSTreeView":
                case "Genesis.Components.FFListView":
                    c.BackColor = brand.ListViewBackColor;
                    c.ForeColor = brand.ListViewTextColor;
                    break;
                case "System.Windows.Forms.DataGridView":
                    // BackgroundColor fills the area outside the cells, and DefaultCellStyle fills
                    // the cells, so both get the list color. Foreground is set on the grid, not on
                    // the cell style.
                    DataGridView dgv = c as DataGridView;
                    dgv.BackgroundColor = brand.ListViewBackColor;
                    dgv.ForeColor = brand.ListViewTextColor;
                    dgv.DefaultCellStyle.BackColor = brand.ListViewBackColor;
                    if (isTrioForm)
                    {
                        // On flagged forms, alternating rows use the highlight pair, so rows
                        // switch between the list color and the highlight color.
                        dgv.AlternatingRowsDefaultCellStyle.BackColor = brand.HighlightControlColor;
                        dgv.AlternatingRowsDefaultCellStyle.ForeColor = brand.HighlightControlTextColor;
                        // remove sunken border on combobox cuz of backcolor change.
                        foreach (DataGridViewColumn col in dgv.Columns)
                        {
                            // Exact type name match, so a column class derived from
                            // DataGridViewComboBoxColumn is not changed.
                            if (col.GetType().ToString().Equals("System.Windows.Forms.DataGridViewComboBoxColumn"))
                            {
                                (col as DataGridViewComboBoxColumn).FlatStyle = FlatStyle.Flat;
                            }
                        }
                    }
                    break;
                // Containers, pages and the listed application user controls all use the panel
                // colors. Their children still get their own colors from the recursion.
                case "System.Windows.Forms.Panel":
                case "System.Windows.Forms.TabPage":
                case "System.Windows.Forms.FlowLayoutPanel":
                case "System.Windows.Forms.PropertyGridInternal.DocComment":
                case "GW_AliasApp.UserControls.ucAgencies":
                case "GW_AliasApp.UserControls.ucBase":
                case "GW_AliasApp.UserControls.ucChannels":
                case "GW_AliasApp.UserControls.ucIDFilter":
                case "GW_AliasApp.UserControls.ucIDs":
                case "GW_AliasApp.UserControls.ucLocations":
                case "GW_AliasApp.UserControls.ucMessageSets":
                case "GW_AliasApp.UserControls.ucSites":
                case "GW_AliasApp.UserControls.ucSnmpSources":
                case "GW_AliasApp.UserControls.ucStatusSets":
                case "GW_AliasApp.UserControls.ucSystems":
                case "GW_AliasApp.UserControls.ucTags":
                case "GW_AliasApp.UserControls.ucTalkgroups":
                case "GW_AliasApp.UserControls.ucTGFilter":
                case "GW_AliasApp.UserControls.ucZones":
                case "System.Windows.Forms.PictureBox":
                case "GW_GenIIBApp.ucControllerDefault":
                case "GW_GenIIBApp.ucAgentDefault":
                case "GW_GenIIBApp.ucFeatureDefault":
                case "GW_GenIIBApp.ucDatabaseFeature":
                case "GW_HalcyonApp.ucRcmSettings":
                case "GW_HalcyonApp.ucCadiSettings":
                case "GW_HalcyonApp.ucRpcSettings":
                case "GW_LocationApp.ucAstro25Settings":
                case "GW_LocationApp.ucTrboSettings": 
                    c.BackColor = brand.PanelBackColor;
                    c.ForeColor = brand.PanelTextColor;
                    break;

                // These types share the form's own background and text colors, so they match the
                // window behind them.
                case "System.Windows.Forms.MdiClient":
                case "System.Windows.Forms.PropertyGrid":
                case "System.Windows.Forms.Splitter":
                case "System.Windows.Forms.PropertyGridInternal.DropDownButton":
                case "GW_ChannelApp.LacnControl":
                case "GW_ChannelApp.RfssControl":
                case "GW_ChannelApp.SiteControl":
                case "GW_ChannelApp.ChannelControl":
                case "Genesis.Components.DoubleBufferedPanel":
                case "Genesis.Components.DoubleBufferedFlowLayoutPanel":
                case "GW_ReportsApp.ReportIcon":
                case "GW_ChannelApp.ucAdjacentSite":
                        // Only the colors are set here; these types get no border or style
                        // changes.
                        c.BackColor = brand.FormBackColor;
                        c.ForeColor = brand.FormTextColor;
                    break;

                // Every type from here down to default is left uncolored. Listing them has the
                // same effect as leaving them out, though their Text still goes through the name
                // replacement above and their children are still visited.
                case "System.Windows.Forms.ToolStripComboBox+ToolStripComboBoxControl":
                case "System.Windows.Forms.WebBrowser":
                case "System.Windows.Forms.ProgressBar":
                case "System.Windows.Forms.PropertyGridInternal.PropertyGridView+GridViewEdit":
                case "System.Windows.Forms.SplitContainer":
                case "System.Windows.Forms.SplitterPanel":
                case "System.Windows.Forms.DateTimePicker":
                case "GenSuite.ColorDropDownListBox.ColorDropDownListBox":
                case "GenSuite.Grid.BackContainer":
                case "GenDX.gdiButton":
                case "GenDX.gdiDial":
                case "GenDX.gdiSkin":
                case "GenWatchHelper.Controls.Input.PositionDescriptionEditGrid":
                case "GW_ConnectApp.ucSettingsWacnSystemBase":
                case "GW_ConnectApp.ucSettingsBase":
                case "GW_GEnSACApp.ucGEnSACPortCollectionEditor":
                case "GW_GEnSACApp.ucGEnSACPort":
                case "GW_GenSPOutApp.UserControls.InterfaceEditor":
                case "GW_GenSPOutApp.UserControls.ConnectionEditor":
                case "GW_GenSPOutApp.UserControls.OutputPacketEditor":
                case "GW_GenSPOutApp.UserControls.DefaultPage":
                case "GW_GenSPOutApp.UserControls.TimedOutputEditor":
				case "System.Windows.Forms.DataVisualization.Charting.Chart":
				case "GW_ReportsShared.Controls.ucReportType":
				case "GW_ReportsShared.Controls.ucDateRange":
				case "GW_ReportsShared.Controls.ResSelector":
				case "Activities_By_Agency_Over_Time.Parameters":
				case "Activities_By_Radio_Over_Time.Parameters":
				case "Activities_By_Talkgroup_Over_Time.Parameters":
				case "Activities_Over_Time.Parameters":
				case "APM_Call_Activity.Parameters":
				case "GW_ReportsShared.Controls.ucCallTypes":
				case "APM_Channel_Levels_Over_Time.Parameters":
				case "Busy_Detail.Parameters":
				case "Call_Activity.Parameters":
				case "Channel_Activities.Parameters":
				case "Channel_Usage.Parameters":
				case "Grade_of_Service.Parameters":
				case "Group_PTTs.Parameters":
				case "Group_Usage_By_Radio.Parameters":
				case "Interconnect_Usage.Parameters":
				case "Radio_Activity.Parameters":
				case "Radio_Activity_Detail.Parameters":
				case "Radio_Affiliation.Parameters":
				case "Radio_Commands.Parameters":
				case "Radio_Discovery.Parameters":
				case "Radio_Events.Parameters":
				case "Radio_PTTs.Parameters":
				case "Radio_State.Parameters":
				case "Reject_Reasons.Parameters":
				case "System_Diagnostics.Parameters":
				case "System_Usage.Parameters":
                case "GW_SecurityApp.ExtendedRichTextBox":
                case "GenSuite.Grid.Grid":
                case "GenSuite.GenRichTextBox.GenRichTextBox":
                case "GW_TriggerApp.UserControls.ucSystemResources":
                case "GW_MonitorApp.MMASiteBlock":
                case "GenSuite.SiteMap.SiteMap":
                case "GW_GenSPOutApp.UserControls.FilterEditor":
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// A default color set made of background and text pairs. Each field starts from a system color
    /// or a fixed color and is a public mutable field, so each instance can be changed on its own.
    /// Nothing in ApplyBrand reads this class; it uses the brand object's properties instead.
    /// </summary>
    public class BrandPalette
    {
        /// <summary>
        /// The four control shade levels each have a matching text color, and every one of those
        /// text colors defaults to SystemColors.ControlText.
        /// </summary>
        public Color ControlLightLight = SystemColors.ControlLightLight;
        public Color ControlLightLightText = SystemColors.ControlText;
        public Color ControlLight = SystemColors.ControlLight;
        public Color ControlLightText = SystemColors.ControlText;
        public Color Control = SystemColors.Control;
        public Color ControlText = SystemColors.ControlText;
        /// <summary>
        /// ControlDark starts from SystemColors.Control, so by default it is the same color as the
        /// Control field.
        /// </summary>
        public Color ControlDark = SystemColors.Control;
        public Color ControlDarkText = SystemColors.ControlText;
        public Color ControlDarkDark = SystemColors.ControlDarkDark;
        public Color ControlDarkDarkText = SystemColors.ControlText;
        /// <summary>
        /// Link text follows the system hot-track color, while visited links use a fixed blue.
        /// </summary>
        public Color LinkText = SystemColors.HotTrack;
        public Color LinkVisitedText = Color.Blue;

        /// <summary>
        /// The states below are fixed colors and do not follow the Windows theme: attention is
        /// orange with black text, with red as a separate attention text color; active is lime with
        /// black text.
        /// </summary>
        public Color ControlAttention = Color.Orange;
        public Color ControlAttentionText = Color.Black;
        public Color AttentionText = Color.Red;
        public Color ControlActive = Color.Lime;
        public Color ControlActiveText = Color.Black;
        /// <summary>
        /// The info label and highlight fields both start as dark gray, with white and black text
        /// respectively.
        /// </summary>
        public Color InfoText = Color.Blue;
        public Color InfoLabel = Color.DarkGray;
        public Color InfoLabelText = Color.White;
        public Color Highlight = Color.DarkGray;
        public Color HighlightText = Color.Black;
    }
}
