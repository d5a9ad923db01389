/*
 * Exposes one lazily created Texts instance and its ResourceManager as static members, so every
 * caller shares the same string resources.
 */
using Ideal_Weight.App.Resources.Localization;

namespace Ideal_Weight.App
{
    /// <summary>
    /// Provides access to string resources.
    /// </summary>
    public class Localization
    {
        private static Texts _texts;
        public static Texts Texts
        {
            get
            {
                // Created on first read and reused by every later read.
                if (_texts == null) { _texts = new Texts(); }
                return _texts;
            }
        }
        public static System.Resources.ResourceManager TextsResourceManager { get { return Texts.ResourceManager; } }
    }
}
