/*
 * Stores font and colour settings as separate properties and converts them to and from
 * System.Drawing fonts. The four style flags can be read or written one at a time or together
 * through theFontStyle. SetFromFont copies a Font into the fields, and GetFont builds a new Font
 * from them; the colours take part in neither conversion.
 */
using NorleriaDefines;
using System.Drawing;
using ParamObj;

namespace ParamProperties
{
    public class TextStyle : ParamObject
    {
        private string m_FaceName = "Tahoma";
        private float m_SizeInPoints = 12;

        private System.Drawing.Color m_Color = System.Drawing.Color.Black;
        /// <summary>
        /// Empty means no background colour is set, unlike the text colour, which defaults to
        /// black.
        /// </summary>
        private System.Drawing.Color m_BkgColor = System.Drawing.Color.Empty;

        [ParamAttribute]
        public string FaceName { 
            get { return m_FaceName; }
            set { m_FaceName = value; }
        }

        [ParamAttribute]
        public float SizeInPoints
        {
            get { return m_SizeInPoints; }
            set { m_SizeInPoints = value; }
        }

        [ParamAttribute]
        public System.Drawing.Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        [ParamAttribute]
        public System.Drawing.Color BkgColor
        {
            get { return m_BkgColor; }
            set { m_BkgColor = value; }
        }

        private bool m_Bold = false;
        private bool m_Italic =false;
        private bool m_Underline =false;
        private bool m_Strikeout = false;

        [ParamAttribute]
        public bool Bold
        {
            get { return m_Bold; }
            set { m_Bold = value; }
        }

        [ParamAttribute]
        public bool Italic
        {
            get { return m_Italic; }
            set { m_Italic = value; }
        }

        [ParamAttribute]
        public bool Underline
        {
            get { return m_Underline; }
            set { m_Underline = value; }
        }

        [ParamAttribute]
        public bool Strikeout
        {
            get { return m_Strikeout; }
            set { m_Strikeout = value; }
        }

        /// <summary>
        /// Combines the four flags into one FontStyle value, starting from Regular, which has no
        /// bits set. For example, Bold and Underline set gives FontStyle.Bold |
        /// FontStyle.Underline.
        /// </summary>
        public System.Drawing.FontStyle theFontStyle
        {
            get
            {
                System.Drawing.FontStyle s = System.Drawing.FontStyle.Regular;
                if (m_Bold)
                {
                    s = s | System.Drawing.FontStyle.Bold;
                }
                if (m_Italic)
                {
                    s = s | System.Drawing.FontStyle.Italic;
                }
                if (m_Strikeout)
                {
                    s = s | System.Drawing.FontStyle.Strikeout;
                }

                if (m_Underline)
                {
                    s = s | System.Drawing.FontStyle.Underline;
                }
                return s;
            }

            set
            {
                // All four flags are cleared first, so any style not present in the assigned value
                // ends up false. For example, assigning FontStyle.Italic alone turns off a Bold
                // flag that was set before.
                m_Italic = false;
                m_Bold = false;
                m_Strikeout = false;
                m_Underline = false;

                if ((value & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic)
                {
                    m_Italic = true;
                }
                if ((value & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold)
                {
                    m_Bold = true;
                }
                if ((value & System.Drawing.FontStyle.Strikeout) == System.Drawing.FontStyle.Strikeout)
                {
                    m_Strikeout = true;
                }
                if ((value & System.Drawing.FontStyle.Underline) == System.Drawing.FontStyle.Underline)
                {
                    m_Underline = true;
                }
            }

        }

        /// <summary>
        /// Copies the face name, size and style flags from the font. The foreground and background
        /// colours are left unchanged because a Font carries no colour.
        /// </summary>
        public virtual void SetFromFont(System.Drawing.Font font)
        {
            m_Bold = font.Bold;
            m_Italic = font.Italic;
            m_Underline = font. Underline;
            m_SizeInPoints = font.SizeInPoints;
            m_Strikeout = font.Strikeout;
            m_FaceName = font.Name;
        }

        /// <summary>
        /// Returns a new Font on each call, so the caller owns it and should dispose of it.
        /// </summary>
        public virtual Font GetFont()
        {
            System.Drawing.FontStyle s = System.Drawing.FontStyle.Regular;
            if (m_Bold)
            {
                s = s | System.Drawing.FontStyle.Bold;
            }
            if (m_Italic)
            {
                s = s | System.Drawing.FontStyle.Italic;
            }
            if (m_Strikeout)
            {
                s = s | System.Drawing.FontStyle.Strikeout;
            }

            if (m_Underline)
            {
                s = s | System.Drawing.FontStyle.Underline;
            }

            // An empty face name falls back to Arial, keeping the stored size and style.
            if (m_FaceName.Length > 0)
            {
                return (new System.Drawing.Font(m_FaceName, m_SizeInPoints, s));
            }
            else
            {
                return (new System.Drawing.Font("Arial", m_SizeInPoints, s));
            }
        }
    }
}
