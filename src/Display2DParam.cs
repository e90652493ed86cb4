/*
 * Keeps a chart display's settings as named values that can exist without a chart control and be
 * loaded from or saved to XML through the ParamObject base. Each setting has a private field
 * holding its last known value and a [Param] property. While a Display2DFrame is linked, the
 * property reads the control's current value (refreshing the field) and writes new values through
 * to it. With no control linked, the properties work on the fields alone. Linking a control or
 * loading pushes every stored field into the control, and saving first pulls the control's live
 * values back into the fields.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ParamObj;
using NorleriaDefines;
using Display2D;
using NorleriaUtilities;

namespace ParamProperties
{
    public class Display2DParam : ParamObject
    {
        /// <summary>
        /// The chart this object mirrors, or null when unlinked; every property and both copy
        /// methods check it before touching the control, so an unlinked instance never throws for
        /// lack of a control.
        /// </summary>
        protected Display2DFrame m_LinkedControl;

        #region Members

        #region Global chart controls
        /// <summary>
        /// Startup values for the chart-wide settings. They are what the properties return, and
        /// what a newly linked control receives, until a load, a set or a read from a linked
        /// control replaces them.
        /// </summary>
        private bool m_ShowToolBarControl = true;
        private float m_LineThickness = 1;
        private System.Drawing.Color m_SelectedColor = System.Drawing.Color.Red;
        private string m_TitleFontName = "Arial";
        private float m_TitleFontSize = 8;
        /// <summary>
        /// Left at the enum's zero value, which for FontStyle is Regular; the other font style
        /// fields start the same way.
        /// </summary>
        private System.Drawing.FontStyle m_TitleFontStyle;
        private bool m_ShowXViewControl = true;
        private bool m_StackCurves;
        /// <summary>
        /// Fields without an initializer here start at their type's default: false, the enum's zero
        /// value, or 0.0 for the limits.
        /// </summary>
        private DisplayScaleModes m_DisplayScaleMode;
        private bool m_AutoFullScale;
        /// <summary>
        /// Cached plot limits. The control exposes all four together through GetLimits but takes
        /// them in pairs through SetXLimits and SetYLimits, which is why each limit property reads
        /// the other bound before writing.
        /// </summary>
        private double m_XLeft;
        private double m_XRight;
        private double m_YTop;
        private double m_YBottom;
        #endregion

        #region X axis controls
        /// <summary>
        /// Tick heights, tick width and bar width for the X axis are passed to the control
        /// unchanged; nothing in this class checks their range.
        /// </summary>
        private int m_XMinorTicHeight = 2;
        private int m_XMajorTicHeight = 4;
        private float m_XTicWidth = 1;
        private int m_XBarWidth = 1;
        private System.Drawing.Color m_XTextColor = System.Drawing.Color.Black;
        private System.Drawing.Color m_XAxisColor = System.Drawing.Color.Black;
        /// <summary>
        /// Name, size and style are stored as separate fields, but the control holds a single Font
        /// per axis. The setters rebuild that Font from the pool whenever one part changes.
        /// </summary>
        private string m_XAxisFontName = "Arial";
        private float m_XAxisFontSize = 8;
        private System.Drawing.FontStyle m_XAxisFontStyle;
        #endregion
        
        #region Y axis controls (left)
        private int m_YMinorTicHeight = 2;
        private int m_YMajorTicHeight = 4;
        private float m_YTicWidth = 1;
        private int m_YBarWidth = 1;
        private System.Drawing.Color m_YTextColor = System.Drawing.Color.Black;
        private System.Drawing.Color m_YAxisColor = System.Drawing.Color.Black;
        private string m_YAxisFontName = "Arial";
        private float m_YAxisFontSize = 8;
        private System.Drawing.FontStyle m_YAxisFontStyle;
        #endregion
        
        #region Y axis controls (right)
        /// <summary>
        /// The right-hand Y axis starts with tick heights of 1 and 1, unlike the left axis, which
        /// starts with 2 and 4.
        /// </summary>
        private int m_YMinorTicHeightRight = 1;
        private int m_YMajorTicHeightRight = 1;
        private float m_YTicWidthRight = 1;
        private int m_YBarWidthRight = 1;
        private System.Drawing.Color m_YTextColorRight = System.Drawing.Color.Black;
        private System.Drawing.Color m_YAxisColorRight = System.Drawing.Color.Black;
        private string m_YAxisFontNameRight = "Arial";
        private float m_YAxisFontSizeRight = 8;
        private System.Drawing.FontStyle m_YAxisFontStyleRight;
        #endregion

        #region Color list
        /// <summary>
        /// Starts empty. The ColorList setter may later replace this with the caller's own list
        /// object rather than a copy.
        /// </summary>
        private List<System.Drawing.Color> m_ColorList = new List<System.Drawing.Color>();
        #endregion
        
        #endregion Members

        /// <summary>
        /// Creates an unlinked parameter set; properties act only on the fields until LinkedControl
        /// is assigned or a load runs.
        /// </summary>
        public Display2DParam()
            : base()
        {
        }

        /// <summary>
        /// Constructor linking to an existing Display2DFrame object (when the Display2DFrame is already created)
        /// </summary>
        /// <param name="LinkedControl"></param>
        public Display2DParam(Display2DFrame LinkedControl) : base()
        {
            // Unlike the LinkedControl setter, this does not push the stored fields into the
            // control. The control keeps its current settings, and those are what the getters
            // report.
            this.m_LinkedControl = LinkedControl;
        }

        /// <summary>
        /// Assigning a control replaces the link and then copies every stored field into it,
        /// overwriting the control's own settings. Assigning null drops the link and leaves the
        /// fields as they were.
        /// </summary>
        public Display2DFrame LinkedControl
        {
            get
            {
                return this.m_LinkedControl;
            }
            set
            {
                this.m_LinkedControl = value;
                // Runs after the assignment so that FillDisplayWithValues sees the new control;
                // when the value is null the call does nothing.
                this.FillDisplayWithValues();
            }
        }
        /// <summary>
        /// Pushes each stored field to the linked control by assigning it to its own property.
        /// Every value therefore takes the same path as an ordinary set, including font rebuilding
        /// and the cap of 24 on font sizes. Does nothing when no control is linked.
        /// </summary>
        private void FillDisplayWithValues()
        {

            if (this.m_LinkedControl != null)
            {
                this.ShowToolBarControl = this.m_ShowToolBarControl;
                this.LineThickness = this.m_LineThickness;
                this.SelectedColor = this.m_SelectedColor;
                this.TitleFontName = this.m_TitleFontName;
                this.TitleFontSize = this.m_TitleFontSize;
                this.TitleFontStyle = this.m_TitleFontStyle;
                this.ShowXViewControl = this.m_ShowXViewControl;
                this.StackCurves = this.m_StackCurves;
                // These assignments reach the control in written order, so the scale mode and
                // auto-full-scale flag are applied before the four limits below.
                this.DisplayScaleMode = this.m_DisplayScaleMode;
                this.AutoFullScale = this.m_AutoFullScale;
                // Each limit setter pairs its new value with the opposite bound reported by
                // GetLimits. Example: the control is at 0..100 and the stored limits are 10..50.
                // XLeft sends SetXLimits(10, 100), then XRight sends SetXLimits with the left
                // bound GetLimits now reports and 50.
                this.XLeft = this.m_XLeft;
                this.XRight = this.m_XRight;
                // Same pattern for Y: YTop pairs with the control's current bottom, then YBottom
                // pairs with the top that GetLimits reports after that.
                this.YTop = this.m_YTop;
                this.YBottom = this.m_YBottom;

                #region X axis controls
                // The font name, size and style assignments for each axis each rebuild that axis's
                // Font when they differ from the control. One change can lead to up to three pool
                // requests.
                this.XMinorTicHeight = this.m_XMinorTicHeight;
                this.XMajorTicHeight = this.m_XMajorTicHeight;
                this.XTicWidth = this.m_XTicWidth;
                this.XBarWidth = this.m_XBarWidth;
                this.XTextColor = this.m_XTextColor;
                this.XAxisColor = this.m_XAxisColor;
                this.XAxisFontName = this.m_XAxisFontName;
                this.XAxisFontSize = this.m_XAxisFontSize;
                this.XAxisFontStyle = this.m_XAxisFontStyle;
                #endregion

                #region Y axis controls (left)
                this.YMinorTicHeight = this.m_YMinorTicHeight;
                this.YMajorTicHeight = this.m_YMajorTicHeight;
                this.YTicWidth = this.m_YTicWidth;
                this.YBarWidth = this.m_YBarWidth;
                this.YTextColor = this.m_YTextColor;
                this.YAxisColor = this.m_YAxisColor;
                this.YAxisFontName = this.m_YAxisFontName;
                this.YAxisFontSize = this.m_YAxisFontSize;
                this.YAxisFontStyle = this.m_YAxisFontStyle;
                #endregion

                #region Y axis controls (right)
                this.YMinorTicHeightRight = this.m_YMinorTicHeightRight;
                this.YMajorTicHeightRight = this.m_YMajorTicHeightRight;
                this.YTicWidthRight = this.m_YTicWidthRight;
                this.YBarWidthRight = this.m_YBarWidthRight;
                this.YTextColorRight = this.m_YTextColorRight;
                this.YAxisColorRight = this.m_YAxisColorRight;
                this.YAxisFontNameRight = this.m_YAxisFontNameRight;
                this.YAxisFontSizeRight = this.m_YAxisFontSizeRight;
                this.YAxisFontStyleRight = this.m_YAxisFontStyleRight;
                #endregion

                // The setter keeps this same list object and copies its entries into the control's
                // list, clearing that list first.
                this.ColorList = this.m_ColorList;
            }
        }
        /// <summary>
        /// Copies the control's current values into the fields by reading each property. Each
        /// getter already refreshes its own field, so the assignment stores the same value a second
        /// time. Does nothing when no control is linked.
        /// </summary>
        private void GetValuesFromDisplay()
        {
            if (this.m_LinkedControl != null)
            {
                this.m_ShowToolBarControl = this.ShowToolBarControl;
                this.m_LineThickness = this.LineThickness;
                this.m_SelectedColor = this.SelectedColor;
                // Title and axis font parts are read from the control's single Font object for
                // that area.
                this.m_TitleFontName = this.TitleFontName;
                this.m_TitleFontSize = this.TitleFontSize;
                this.m_TitleFontStyle = this.TitleFontStyle;
                this.m_ShowXViewControl = this.ShowXViewControl;
                this.m_StackCurves = this.StackCurves;
                this.m_DisplayScaleMode = this.DisplayScaleMode;
                this.m_AutoFullScale = this.AutoFullScale;
                // Each limit getter calls GetLimits once and keeps only its own bound, so these
                // four lines query the control four times.
                this.m_XLeft = this.XLeft;
                this.m_XRight = this.XRight;
                this.m_YTop = this.YTop;
                this.m_YBottom = this.YBottom;

                #region X axis controls
                this.m_XMinorTicHeight = this.XMinorTicHeight;
                this.m_XMajorTicHeight = this.XMajorTicHeight;
                this.m_XTicWidth = this.XTicWidth;
                this.m_XBarWidth = this.XBarWidth;
                this.m_XTextColor = this.XTextColor;
                this.m_XAxisColor = this.XAxisColor;
                this.m_XAxisFontName = this.XAxisFontName;
                this.m_XAxisFontSize = this.XAxisFontSize;
                this.m_XAxisFontStyle = this.XAxisFontStyle;
                #endregion

                #region Y axis controls (left)
                this.m_YMinorTicHeight = this.YMinorTicHeight;
                this.m_YMajorTicHeight = this.YMajorTicHeight;
                this.m_YTicWidth = this.YTicWidth;
                this.m_YBarWidth = this.YBarWidth;
                this.m_YTextColor = this.YTextColor;
                this.m_YAxisColor = this.YAxisColor;
                this.m_YAxisFontName = this.YAxisFontName;
                this.m_YAxisFontSize = this.YAxisFontSize;
                this.m_YAxisFontStyle = this.YAxisFontStyle;
                #endregion

                #region Y axis controls (right)
                this.m_YMinorTicHeightRight = this.YMinorTicHeightRight;
                this.m_YMajorTicHeightRight = this.YMajorTicHeightRight;
                this.m_YTicWidthRight = this.YTicWidthRight;
                this.m_YBarWidthRight = this.YBarWidthRight;
                this.m_YTextColorRight = this.YTextColorRight;
                this.m_YAxisColorRight = this.YAxisColorRight;
                this.m_YAxisFontNameRight = this.YAxisFontNameRight;
                this.m_YAxisFontSizeRight = this.YAxisFontSizeRight;
                this.m_YAxisFontStyleRight = this.YAxisFontStyleRight;
                #endregion
            }
        }

        /// <summary>
        /// Lets the base class load first, then pushes the resulting field values out to the linked
        /// control, if one is linked.
        /// </summary>
        public override void LoadObject(XmlElement xmlObj)
        {
            base.LoadObject(xmlObj);
            this.FillDisplayWithValues();
        }
        /// <summary>
        /// Pulls the linked control's live settings into the fields before the base builds the
        /// element, so the saved element reflects what the control shows rather than older field
        /// values.
        /// </summary>
        public override XmlElement SaveObject(XmlDocument xmlDocument)
        {
            this.GetValuesFromDisplay();
            return base.SaveObject(xmlDocument);
        }


    #region Parameter properties
        
        /// <summary>
        /// Get: when linked, copies the control's value into the field and returns the field; when
        /// unlinked, returns the field. Set: stores the value in the field, then forwards it to the
        /// control when linked. The plain properties below follow this pattern.
        /// </summary>
        [Param]
        public bool ShowToolBarControl
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_ShowToolBarControl = this.m_LinkedControl.ShowToolBarControl;
                }
                return this.m_ShowToolBarControl;
            }
            set
            {
                this.m_ShowToolBarControl = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.ShowToolBarControl = this.m_ShowToolBarControl;
                }
            }
        }

        /// <summary>
        /// Forwarded to the control unchanged; a zero or negative thickness is passed on as is.
        /// </summary>
        [Param]
        public float LineThickness
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_LineThickness = this.m_LinkedControl.LineThickness;
                }
                return this.m_LineThickness;
            }
            set
            {
                this.m_LineThickness = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.LineThickness = this.m_LineThickness;
                }
            }
        }

        /// <summary>
        /// Same read-through and write-through pattern, applied to the selection color.
        /// </summary>
        [Param]
        public System.Drawing.Color SelectedColor
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_SelectedColor = this.m_LinkedControl.SelectedColor;
                }
                return this.m_SelectedColor;
            }
            set
            {
                this.m_SelectedColor = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.SelectedColor = this.m_SelectedColor;
                }
            }
        }

        /// <summary>
        /// The control keeps the title as one Font, so the name is read from TitleFont.Name rather
        /// than from a separate property.
        /// </summary>
        [Param]
        public string TitleFontName
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_TitleFontName = this.m_LinkedControl.TitleFont.Name;
                }
                return this.m_TitleFontName;
            }
            set
            {
                this.m_TitleFontName = value;
                if (this.m_LinkedControl != null)
                {
                    // String.Equals is ordinal and case sensitive, so a name that differs only in
                    // case still requests a new font. An identical name requests nothing.
                    if (!this.m_LinkedControl.TitleFont.Name.Equals(this.m_TitleFontName))
                    {
                        // Keeps the control's current style and size and changes only the name. If
                        // the pool returns null, the control keeps its old font while the field
                        // holds the new name. A later get through the control then reports the old
                        // name again.
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_TitleFontName, this.m_LinkedControl.TitleFont.Style, this.m_LinkedControl.TitleFont.Size);
                        if (NewFont != null)
                            this.m_LinkedControl.TitleFont = NewFont;
                    }
                }
            }
        }

        /// <summary>
        /// When linked, the size is read from TitleFont.Size.
        /// </summary>
        [Param]
        public float TitleFontSize
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_TitleFontSize = this.m_LinkedControl.TitleFont.Size;
                }
                return this.m_TitleFontSize;
            }
            set
            {
                this.m_TitleFontSize = value;
                // Sizes above 24 are replaced by the size of the Windows Forms default font before
                // storing, whether or not a control is linked; 24 itself is kept. Example: setting
                // 30 stores the default font size, while 12 is stored as 12. Zero or negative
                // sizes are not checked here.
                if (this.m_TitleFontSize > 24)
                    this.m_TitleFontSize = System.Windows.Forms.Control.DefaultFont.Size;

                if (this.m_LinkedControl != null)
                {
                    // Compares against the capped value, so a request for 30 does nothing when the
                    // control already uses the default font size.
                    if (this.m_LinkedControl.TitleFont.Size != this.m_TitleFontSize)
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_LinkedControl.TitleFont.Name, this.m_LinkedControl.TitleFont.Style, this.m_TitleFontSize);
                        if (NewFont != null)
                            this.m_LinkedControl.TitleFont = NewFont;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the title font with the new style only when the style differs, keeping the
        /// control's current name and size; a null from the pool leaves the old font in place.
        /// </summary>
        [Param]
        public System.Drawing.FontStyle TitleFontStyle
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_TitleFontStyle = this.m_LinkedControl.TitleFont.Style;
                }
                return this.m_TitleFontStyle;
            }
            set
            {
                this.m_TitleFontStyle = value;
                if (this.m_LinkedControl != null)
                {
                    if (this.m_LinkedControl.TitleFont.Style != this.m_TitleFontStyle)
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_LinkedControl.TitleFont.Name, this.m_TitleFontStyle, this.m_LinkedControl.TitleFont.Size);
                        if (NewFont != null)
                            this.m_LinkedControl.TitleFont = NewFont;

                    }
                }
            }
        }
        /// <summary>
        /// List of colors
        /// </summary>
        [Param]
        public List<System.Drawing.Color> ColorList
        {
            // When linked, empties the field's list and refills it with the control's colors in
            // order, then returns it. A list obtained from an earlier get, or passed to the
            // setter, is therefore refilled in place.
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_ColorList.Clear();
                    foreach (System.Drawing.Color NextColor in this.m_LinkedControl.ColorList)
                    {
                        this.m_ColorList.Add(NextColor);
                    }
                }
                return this.m_ColorList;
            }
            set
            {
                // Stores the caller's list reference itself, not a copy.
                this.m_ColorList = value;
                if (this.m_LinkedControl != null)
                {
                    // Clears the control's list and adds each entry in order, replacing that
                    // list's contents rather than the list object itself.
                    this.m_LinkedControl.ColorList.Clear();
                    foreach (System.Drawing.Color NextColor in this.m_ColorList)
                    {
                        this.m_LinkedControl.ColorList.Add(NextColor);
                    }
                }
            }
        }
        /// <summary>
        /// Plain pass-through flag, forwarded to the control's ShowXViewControl.
        /// </summary>
        [Param]
        public bool ShowXViewControl
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_ShowXViewControl = this.m_LinkedControl.ShowXViewControl;
                }
                return this.m_ShowXViewControl;
            }
            set
            {
                this.m_ShowXViewControl = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.ShowXViewControl = this.m_ShowXViewControl;
                }
            }
        }

        /// <summary>
        /// Plain pass-through flag for the control's StackCurves setting.
        /// </summary>
        [Param]
        public bool StackCurves
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_StackCurves = this.m_LinkedControl.StackCurves;
                }
                return this.m_StackCurves;
            }
            set
            {
                this.m_StackCurves = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.StackCurves = this.m_StackCurves;
                }
            }
        }

        /// <summary>
        /// Scale mode passed through to the control as the enum value, unchanged.
        /// </summary>
        [Param]
        public DisplayScaleModes DisplayScaleMode
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_DisplayScaleMode = this.m_LinkedControl.DisplayScaleMode;
                }
                return this.m_DisplayScaleMode;
            }
            set
            {
                this.m_DisplayScaleMode = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.DisplayScaleMode = this.m_DisplayScaleMode;
                }
            }
        }
        /// <summary>
        /// Plain pass-through flag for the control's AutoFullScale setting.
        /// </summary>
        [Param]
        public bool AutoFullScale
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_AutoFullScale = this.m_LinkedControl.AutoFullScale;
                }
                return this.m_AutoFullScale;
            }
            set
            {
                this.m_AutoFullScale = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.AutoFullScale = this.m_AutoFullScale;
                }
            }
        }

        /// <summary>
        /// GetLimits fills all four ref arguments. Passing the field for the left bound stores the
        /// control's value straight into it, and the other three locals are discarded.
        /// </summary>
        [Param]
        public double XLeft
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    double xRight = 0;
                    double yTop = 0;
                    double yBottom = 0;
                    this.m_LinkedControl.GetLimits(ref this.m_XLeft, ref xRight, ref yTop, ref yBottom);
                }
                return this.m_XLeft;
            }
            set
            {
                this.m_XLeft = value;
                if (this.m_LinkedControl != null)
                {
                    // Reads the current limits only to keep the right bound, so setting XLeft
                    // never moves XRight. Example: with limits 0..100, setting 25 sends
                    // SetXLimits(25, 100).
                    double xLeft = 0;
                    double xRight = 0;
                    double yTop = 0;
                    double yBottom = 0;
                    this.m_LinkedControl.GetLimits(ref xLeft, ref xRight, ref yTop, ref yBottom);
                    this.m_LinkedControl.SetXLimits(this.m_XLeft, xRight);
                }
            }
        }

        /// <summary>
        /// Same as XLeft, but the field is passed as the second ref argument, so only the right
        /// bound is kept.
        /// </summary>
        [Param]
        public double XRight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    double xLeft = 0;
                    double yTop = 0;
                    double yBottom = 0;
                    this.m_LinkedControl.GetLimits(ref xLeft, ref this.m_XRight, ref yTop, ref yBottom);
                }
                return this.m_XRight;
            }
            set
            {
                this.m_XRight = value;
                if (this.m_LinkedControl != null)
                {
                    // Keeps the current left bound. Example: with limits 0..100, setting 80 sends
                    // SetXLimits(0, 80).
                    double xLeft = 0;
                    double xRight = 0;
                    double yTop = 0;
                    double yBottom = 0;
                    this.m_LinkedControl.GetLimits(ref xLeft, ref xRight, ref yTop, ref yBottom);
                    this.m_LinkedControl.SetXLimits(xLeft, this.m_XRight);
                }
            }
        }

        /// <summary>
        /// The field is passed as the third ref argument, so only the top bound is kept.
        /// </summary>
        [Param]
        public double YTop
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    double xLeft = 0;
                    double xRight = 0;
                    double yBottom = 0;
                    this.m_LinkedControl.GetLimits(ref xLeft, ref xRight, ref this.m_YTop, ref yBottom);
                }
                return this.m_YTop;
            }
            set
            {
                this.m_YTop = value;
                if (this.m_LinkedControl != null)
                {
                    // Keeps the current bottom. Example: with top 10 and bottom -10, setting 5
                    // sends SetYLimits(5, -10).
                    double xLeft = 0;
                    double xRight = 0;
                    double yTop = 0;
                    double yBottom = 0;
                    this.m_LinkedControl.GetLimits(ref xLeft, ref xRight, ref yTop, ref yBottom);
                    this.m_LinkedControl.SetYLimits(this.m_YTop, yBottom);
                }
            }
        }

        /// <summary>
        /// The field is passed as the last ref argument, so only the bottom bound is kept.
        /// </summary>
        [Param]
        public double YBottom
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    double xLeft = 0;
                    double xRight = 0;
                    double yTop = 0;
                    this.m_LinkedControl.GetLimits(ref xLeft, ref xRight, ref yTop, ref this.m_YBottom);
                }
                return this.m_YBottom;
            }
            set
            {
                this.m_YBottom = value;
                if (this.m_LinkedControl != null)
                {
                    // Keeps the current top. Example: with top 10 and bottom -10, setting -20
                    // sends SetYLimits(10, -20).
                    double xLeft = 0;
                    double xRight = 0;
                    double yTop = 0;
                    double yBottom = 0;
                    this.m_LinkedControl.GetLimits(ref xLeft, ref xRight, ref yTop, ref yBottom);
                    this.m_LinkedControl.SetYLimits(yTop, this.m_YBottom);
                }
            }
        }

        #region X axis controls
        /// <summary>
        /// Pass-through integer for the X axis minor tick height, sent to the control without range
        /// checks.
        /// </summary>
        [Param]
        public int XMinorTicHeight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_XMinorTicHeight = this.m_LinkedControl.XMinorTicHeight;
                }
                return this.m_XMinorTicHeight;
            }
            set
            {
                this.m_XMinorTicHeight = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.XMinorTicHeight = this.m_XMinorTicHeight;
                }
            }
        }
        /// <summary>
        /// Pass-through integer for the X axis major tick height; nothing here keeps it above the
        /// minor height.
        /// </summary>
        [Param]
        public int XMajorTicHeight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_XMajorTicHeight = this.m_LinkedControl.XMajorTicHeight;
                }
                return this.m_XMajorTicHeight;
            }
            set
            {
                this.m_XMajorTicHeight = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.XMajorTicHeight = this.m_XMajorTicHeight;
                }
            }
        }
        /// <summary>
        /// Pass-through width for the X axis ticks.
        /// </summary>
        [Param]
        public float XTicWidth
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_XTicWidth = this.m_LinkedControl.XTicWidth;
                }
                return this.m_XTicWidth;
            }
            set
            {
                this.m_XTicWidth = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.XTicWidth = this.m_XTicWidth;
                }
            }
        }
        /// <summary>
        /// Pass-through width for the X axis bar.
        /// </summary>
        [Param]
        public int XBarWidth
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_XBarWidth = this.m_LinkedControl.XBarWidth;
                }
                return this.m_XBarWidth;
            }
            set
            {
                this.m_XBarWidth = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.XBarWidth = this.m_XBarWidth;
                }
            }
        }

        /// <summary>
        /// Pass-through color for the X axis text.
        /// </summary>
        [Param]
        public System.Drawing.Color XTextColor
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_XTextColor = this.m_LinkedControl.XTextColor;
                }
                return this.m_XTextColor;
            }
            set
            {
                this.m_XTextColor = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.XTextColor = this.m_XTextColor;
                }
            }
        }
        /// <summary>
        /// The getter reads only XAxisColor, but the setter also sets XAxisTicColor to the same
        /// value. Through this class the axis line and its ticks always end up the same color.
        /// </summary>
        [Param]
        public System.Drawing.Color XAxisColor
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_XAxisColor = this.m_LinkedControl.XAxisColor;
                }
                return this.m_XAxisColor;
            }
            set
            {
                this.m_XAxisColor = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.XAxisColor = this.m_XAxisColor;
                    this.m_LinkedControl.XAxisTicColor = this.m_XAxisColor;
                }
            }
        }

        /// <summary>
        /// Same rebuild rule as TitleFontName, applied to XAxisFont: only a different name requests
        /// a new font, keeping the current style and size.
        /// </summary>
        [Param]
        public string XAxisFontName
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_XAxisFontName = this.m_LinkedControl.XAxisFont.Name;
                }
                return this.m_XAxisFontName;
            }
            set
            {
                this.m_XAxisFontName = value;
                if (this.m_LinkedControl != null)
                {
                    if (!this.m_LinkedControl.XAxisFont.Name.Equals(this.m_XAxisFontName))
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_XAxisFontName, this.m_LinkedControl.XAxisFont.Style, this.m_LinkedControl.XAxisFont.Size);
                        if (NewFont != null)
                            this.m_LinkedControl.XAxisFont = NewFont;
                    }
                }
            }
        }

        [Param]
        public float XAxisFontSize
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_XAxisFontSize = this.m_LinkedControl.XAxisFont.Size;
                }
                return this.m_XAxisFontSize;
            }
            set
            {
                this.m_XAxisFontSize = value;
                // Same cap as the title: values above 24 become the default font size before they
                // are stored or compared.
                if (this.m_XAxisFontSize > 24)
                    this.m_XAxisFontSize = System.Windows.Forms.Control.DefaultFont.Size;

                if (this.m_LinkedControl != null)
                {
                    if (this.m_LinkedControl.XAxisFont.Size != this.m_XAxisFontSize)
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_LinkedControl.XAxisFont.Name, this.m_LinkedControl.XAxisFont.Style, this.m_XAxisFontSize);
                        if (NewFont != null)
                            this.m_LinkedControl.XAxisFont = NewFont;

                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds XAxisFont with the new style when it differs, keeping its name and size.
        /// </summary>
        [Param]
        public System.Drawing.FontStyle XAxisFontStyle
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_XAxisFontStyle = this.m_LinkedControl.XAxisFont.Style;
                }
                return this.m_XAxisFontStyle;
            }
            set
            {
                this.m_XAxisFontStyle = value;
                if (this.m_LinkedControl != null)
                {
                    if (this.m_LinkedControl.XAxisFont.Style != this.m_XAxisFontStyle)
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_LinkedControl.XAxisFont.Name, this.m_XAxisFontStyle, this.m_LinkedControl.XAxisFont.Size);
                        if (NewFont != null)
                            this.m_LinkedControl.XAxisFont = NewFont;

                    }
                }
            }
        }
        #endregion

        #region Y axis controls (left)
        /// <summary>
        /// Left Y axis minor tick height, passed through unchanged.
        /// </summary>
        [Param]
        public int YMinorTicHeight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YMinorTicHeight = this.m_LinkedControl.YMinorTicHeight;
                }
                return this.m_YMinorTicHeight;
            }
            set
            {
                this.m_YMinorTicHeight = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YMinorTicHeight = this.m_YMinorTicHeight;
                }
            }
        }
        /// <summary>
        /// Left Y axis major tick height, passed through unchanged.
        /// </summary>
        [Param]
        public int YMajorTicHeight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YMajorTicHeight = this.m_LinkedControl.YMajorTicHeight;
                }
                return this.m_YMajorTicHeight;
            }
            set
            {
                this.m_YMajorTicHeight = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YMajorTicHeight = this.m_YMajorTicHeight;
                }
            }
        }
        /// <summary>
        /// Left Y axis tick width, passed through unchanged.
        /// </summary>
        [Param]
        public float YTicWidth
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YTicWidth = this.m_LinkedControl.YTicWidth;
                }
                return this.m_YTicWidth;
            }
            set
            {
                this.m_YTicWidth = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YTicWidth = this.m_YTicWidth;
                }
            }
        }
        /// <summary>
        /// Left Y axis bar width, passed through unchanged.
        /// </summary>
        [Param]
        public int YBarWidth
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YBarWidth = this.m_LinkedControl.YBarWidth;
                }
                return this.m_YBarWidth;
            }
            set
            {
                this.m_YBarWidth = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YBarWidth = this.m_YBarWidth;
                }
            }
        }

        /// <summary>
        /// Left Y axis text color, passed through unchanged.
        /// </summary>
        [Param]
        public System.Drawing.Color YTextColor
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YTextColor = this.m_LinkedControl.YTextColor;
                }
                return this.m_YTextColor;
            }
            set
            {
                this.m_YTextColor = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YTextColor = this.m_YTextColor;
                }
            }
        }
        /// <summary>
        /// As with the X axis, setting the color also sets YAxisTicColor, while the getter reads
        /// only YAxisColor.
        /// </summary>
        [Param]
        public System.Drawing.Color YAxisColor
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YAxisColor = this.m_LinkedControl.YAxisColor;
                }
                return this.m_YAxisColor;
            }
            set
            {
                this.m_YAxisColor = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YAxisColor = this.m_YAxisColor;
                    this.m_LinkedControl.YAxisTicColor = value;
                }
            }
        }

        /// <summary>
        /// Only a name that differs from YAxisFont.Name requests a new font, keeping its style and
        /// size; a null result leaves the old font.
        /// </summary>
        [Param]
        public string YAxisFontName
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YAxisFontName = this.m_LinkedControl.YAxisFont.Name;
                }
                return this.m_YAxisFontName;
            }
            set
            {
                this.m_YAxisFontName = value;
                if (this.m_LinkedControl != null)
                {
                    if (!this.m_LinkedControl.YAxisFont.Name.Equals(this.m_YAxisFontName))
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_YAxisFontName, this.m_LinkedControl.YAxisFont.Style, this.m_LinkedControl.YAxisFont.Size);
                        if (NewFont != null)
                            this.m_LinkedControl.YAxisFont = NewFont;
                    }
                }
            }
        }

        [Param]
        public float YAxisFontSize
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YAxisFontSize = this.m_LinkedControl.YAxisFont.Size;
                }
                return this.m_YAxisFontSize;
            }
            set
            {
                this.m_YAxisFontSize = value;
                // Values above 24 become the default font size, so the field may hold a different
                // number from the one assigned.
                if (this.m_YAxisFontSize > 24)
                    this.m_YAxisFontSize = System.Windows.Forms.Control.DefaultFont.Size;

                if (this.m_LinkedControl != null)
                {
                    if (this.m_LinkedControl.YAxisFont.Size != this.m_YAxisFontSize)
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_LinkedControl.YAxisFont.Name, this.m_LinkedControl.YAxisFont.Style, this.m_YAxisFontSize);
                        if (NewFont != null)
                            this.m_LinkedControl.YAxisFont = NewFont;

                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds YAxisFont with the new style when it differs, keeping its name and size.
        /// </summary>
        [Param]
        public System.Drawing.FontStyle YAxisFontStyle
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YAxisFontStyle = this.m_LinkedControl.YAxisFont.Style;
                }
                return this.m_YAxisFontStyle;
            }
            set
            {
                this.m_YAxisFontStyle = value;
                if (this.m_LinkedControl != null)
                {
                    if (this.m_LinkedControl.YAxisFont.Style != this.m_YAxisFontStyle)
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_LinkedControl.YAxisFont.Name, this.m_YAxisFontStyle, this.m_LinkedControl.YAxisFont.Size);
                        if (NewFont != null)
                            this.m_LinkedControl.YAxisFont = NewFont;

                    }
                }
            }
        }
        #endregion

        #region Y axis controls (right)
        /// <summary>
        /// Right-axis counterparts of the left Y settings, read from and written to the control's
        /// *Right members.
        /// </summary>
        [Param]
        public int YMinorTicHeightRight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YMinorTicHeightRight = this.m_LinkedControl.YMinorTicHeightRight;
                }
                return this.m_YMinorTicHeightRight;
            }
            set
            {
                this.m_YMinorTicHeightRight = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YMinorTicHeightRight = this.m_YMinorTicHeightRight;
                }
            }
        }
        /// <summary>
        /// Right Y axis major tick height, passed through unchanged.
        /// </summary>
        [Param]
        public int YMajorTicHeightRight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YMajorTicHeightRight = this.m_LinkedControl.YMajorTicHeightRight;
                }
                return this.m_YMajorTicHeightRight;
            }
            set
            {
                this.m_YMajorTicHeightRight = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YMajorTicHeightRight = this.m_YMajorTicHeightRight;
                }
            }
        }
        /// <summary>
        /// Right Y axis tick width, passed through unchanged.
        /// </summary>
        [Param]
        public float YTicWidthRight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YTicWidthRight = this.m_LinkedControl.YTicWidthRight;
                }
                return this.m_YTicWidthRight;
            }
            set
            {
                this.m_YTicWidthRight = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YTicWidthRight = this.m_YTicWidthRight;
                }
            }
        }
        /// <summary>
        /// Right Y axis bar width, passed through unchanged.
        /// </summary>
        [Param]
        public int YBarWidthRight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YBarWidthRight = this.m_LinkedControl.YBarWidthRight;
                }
                return this.m_YBarWidthRight;
            }
            set
            {
                this.m_YBarWidthRight = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YBarWidthRight = this.m_YBarWidthRight;
                }
            }
        }

        /// <summary>
        /// Right Y axis text color, passed through unchanged.
        /// </summary>
        [Param]
        public System.Drawing.Color YTextColorRight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YTextColorRight = this.m_LinkedControl.YTextColorRight;
                }
                return this.m_YTextColorRight;
            }
            set
            {
                this.m_YTextColorRight = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YTextColorRight = this.m_YTextColorRight;
                }
            }
        }
        /// <summary>
        /// Setting the color also sets YAxisTicColorRight; the getter reads only YAxisColorRight.
        /// </summary>
        [Param]
        public System.Drawing.Color YAxisColorRight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YAxisColorRight = this.m_LinkedControl.YAxisColorRight;
                }
                return this.m_YAxisColorRight;
            }
            set
            {
                this.m_YAxisColorRight = value;
                if (this.m_LinkedControl != null)
                {
                    this.m_LinkedControl.YAxisColorRight = this.m_YAxisColorRight;
                    this.m_LinkedControl.YAxisTicColorRight = this.m_YAxisColorRight;
                }
            }
        }

        /// <summary>
        /// Works on YAxisFontRight, which is separate from the left axis font; only a changed name
        /// requests a new font.
        /// </summary>
        [Param]
        public string YAxisFontNameRight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YAxisFontNameRight = this.m_LinkedControl.YAxisFontRight.Name;
                }
                return this.m_YAxisFontNameRight;
            }
            set
            {
                this.m_YAxisFontNameRight = value;
                if (this.m_LinkedControl != null)
                {
                    if (!this.m_LinkedControl.YAxisFontRight.Name.Equals(this.m_YAxisFontNameRight))
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_YAxisFontNameRight, this.m_LinkedControl.YAxisFontRight.Style, this.m_LinkedControl.YAxisFontRight.Size);
                        if (NewFont != null)
                            this.m_LinkedControl.YAxisFontRight = NewFont;
                    }
                }
            }
        }

        [Param]
        public float YAxisFontSizeRight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YAxisFontSizeRight = this.m_LinkedControl.YAxisFontRight.Size;
                }
                return this.m_YAxisFontSizeRight;
            }
            set
            {
                this.m_YAxisFontSizeRight = value;
                // The cap of 24 also applies to the right axis; larger values become the default
                // font size.
                if (this.m_YAxisFontSizeRight > 24)
                    this.m_YAxisFontSizeRight = System.Windows.Forms.Control.DefaultFont.Size;
                
                if (this.m_LinkedControl != null)
                {
                    if (this.m_LinkedControl.YAxisFontRight.Size != this.m_YAxisFontSizeRight)
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_LinkedControl.YAxisFontRight.Name, this.m_LinkedControl.YAxisFontRight.Style, this.m_YAxisFontSizeRight);
                        if (NewFont != null)
                            this.m_LinkedControl.YAxisFontRight = NewFont;

                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds YAxisFontRight with the new style when it differs, keeping its name and size.
        /// </summary>
        [Param]
        public System.Drawing.FontStyle YAxisFontStyleRight
        {
            get
            {
                if (this.m_LinkedControl != null)
                {
                    this.m_YAxisFontStyleRight = this.m_LinkedControl.YAxisFontRight.Style;
                }
                return this.m_YAxisFontStyleRight;
            }
            set
            {
                this.m_YAxisFontStyleRight = value;
                if (this.m_LinkedControl != null)
                {
                    if (this.m_LinkedControl.YAxisFontRight.Style != this.m_YAxisFontStyleRight)
                    {
                        System.Drawing.Font NewFont = FontPoolSingleton.Instance.GetFontObject(this.m_LinkedControl.YAxisFontRight.Name, this.m_YAxisFontStyleRight, this.m_LinkedControl.YAxisFontRight.Size);
                        if (NewFont != null)
                            this.m_LinkedControl.YAxisFontRight = NewFont;

                    }
                }
            }
        }
        #endregion

    #endregion
    }
}
