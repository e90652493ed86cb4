using System;
using System.Collections.Generic;
using System.Drawing;

namespace NorleriaUtilities
{
    /// <summary>
    /// One shared pool of fonts, so that a font of the same name, style and size is made only once.
    /// </summary>
    public sealed class FontPoolSingleton
    {
        public static readonly FontPoolSingleton Instance = new FontPoolSingleton();

        private readonly Dictionary<Tuple<string, FontStyle, float>, Font> m_Fonts = new Dictionary<Tuple<string, FontStyle, float>, Font>();

        private FontPoolSingleton()
        {
        }

        /// <summary>
        /// Hands back the pool's font, making it the first time. Null where no such font can be
        /// made, such as a size of 0 or less.
        /// </summary>
        public Font GetFontObject(string name, FontStyle style, float size)
        {
            Tuple<string, FontStyle, float> key = Tuple.Create(name, style, size);
            Font font;
            if (!m_Fonts.TryGetValue(key, out font))
            {
                try
                {
                    font = new Font(name, size, style);
                }
                catch (ArgumentException)
                {
                    return null;
                }
                m_Fonts.Add(key, font);
            }
            return font;
        }
    }
}
