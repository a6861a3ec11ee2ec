/*
 * Static helpers for error message boxes, for converting between System.Drawing.Color and the
 * viewer's IColor, and for copying viewer map and layer collections into Lists. The ShowError
 * overloads all end in the four-argument form: the title defaults to "ZalroFen Error" and the
 * message to the exception's Message. The class is abstract and holds only static members, so it
 * is never instantiated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroFenViewer;

namespace ZalroFen
{
    abstract class Util
    {
        public static void ShowError(IWin32Window owner, Exception ex)
        {
            ShowError(owner, "ZalroFen Error", ex);
        }

        public static void ShowError(Exception ex)
        {
            // The cast picks this overload; a bare null would be ambiguous between the
            // IWin32Window and string versions.
            ShowError((IWin32Window)null, ex);
        }

        public static void ShowError(IWin32Window owner, string title, Exception ex)
        {
            ShowError(owner, title, ex.Message, ex);
        }

        public static void ShowError(string title, Exception ex)
        {
            ShowError((IWin32Window)null, title, ex);
        }

        public static void ShowError(IWin32Window owner, string title, string message, Exception ex)
        {
            // A null owner shows an unowned message box.
            if (owner == null)
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static Color ToColor(IColor color)
        {
            // Alpha is always fully opaque.
            return Color.FromArgb(color.R, color.G, color.B);
        }

        /// <summary>
        /// Only RGB is copied; the Color's alpha is dropped.
        /// </summary>
        public static IColor ToSVColor(Color color)
        {
            ColorClass svColor = new ColorClass();
            svColor.SetRGB(color.R, color.G, color.B);
            return svColor;
        }

        public static List<ILayer> GetLayers(IMap map)
        {
            return GetLayers(map.Layers);
        }

        /// <summary>
        /// Reads Count once and indexes from 0 to Count-1 with uint, so an empty collection gives
        /// an empty list.
        /// </summary>
        public static List<ILayer> GetLayers(ILayerCollection layers)
        {
            List<ILayer> ret = new List<ILayer>();
            uint count = layers.Count;
            for (uint ci = 0; ci < count; ci++)
            {
                ret.Add(layers[ci]);
            }
            return ret;
        }

        /// <summary>
        /// Copies the scene's maps the same way as GetLayers, by index up to the count read once.
        /// </summary>
        public static List<IMap> GetMaps(IScene scene)
        {
            List<IMap> ret = new List<IMap>();
            IMapCollection maps = scene.Maps;
            uint count = maps.Count;
            for (uint ci = 0; ci < count; ci++)
            {
                ret.Add(maps[ci]);
            }
            return ret;
        }

    }
}
