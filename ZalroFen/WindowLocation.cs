/*
 * Stores a form's position and optional size, restores them with Apply, and persists them as one
 * comma-separated registry string that Load parses back.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;

namespace ZalroFen
{
    /// <summary>
    /// Used for remembering the size and location of the window.
    /// </summary>
    public class WindowLocation
    {
        Point _location;
        Size _size;

        public WindowLocation()
        {
            _location = Point.Empty;
            _size = Size.Empty;
        }

        /// <summary>
        /// With setSize false only the position is kept, so Apply will not resize the window.
        /// </summary>
        public WindowLocation(Form window, bool setSize)
        {
            _location = window.Location;
            if (setSize)
                _size = window.Size;
            else
                _size = Size.Empty;
        }

        public void Apply(Form window)
        {
            // Empty means zero for both parts, so a saved position of 0,0 or a zero size is
            // treated as unset and not applied.
            if (!_location.IsEmpty)
                window.Location = _location;
            if (!_size.IsEmpty)
                window.Size = _size;
        }

        public bool IsEmpty
        {
            get { return _location.IsEmpty && _size.IsEmpty; }
        }


        public void Save(RegistryKey key, string name)
        {
            key.SetValue(name, ToString());
        }

        /// <summary>
        /// Fields are filled in order X, Y, Width, Height, and parts that are missing or don't
        /// parse leave that field as it was. Returns true whenever a string value exists, even if
        /// nothing parsed.
        /// </summary>
        public bool Load(RegistryKey key, string name)
        {
            object val = key.GetValue(name, null);
            if (val != null && val is string)
            {
                string[] parts = ((string)val).Split(',');
                for (int index = 0; index < parts.Length; index++)
                {
                    int v;
                    if (int.TryParse(parts[index], out v))
                    {
                        switch (index)
                        {
                            case 0:
                                _location.X = v;
                                break;
                            case 1:
                                _location.Y = v;
                                break;
                            case 2:
                                _size.Width = v;
                                break;
                            case 3:
                                _size.Height = v;
                                break;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            // Two numbers when there is no size, four otherwise, for example "10,20" or
            // "10,20,800,600".
            if (_size.IsEmpty)
                return string.Format("{0},{1}", _location.X, _location.Y);
            return string.Format("{0},{1},{2},{3}", _location.X, _location.Y, _size.Width, _size.Height);
        }

    }
}
