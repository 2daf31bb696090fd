using System;
using System.Collections;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Polecenia wywoływane skrótami klawiszowymi formatek
    /// </summary>
    public enum Accelerators { Unspecified, Exit, Filter, Print, Refresh };

    /// <summary>
    /// Klucz tablicy skrótów klawiszowych, tworzony z wciśniętego klawisza
    /// </summary>
    /// <remarks>
    /// Formatki sprawdzają tablicę kluczem AcceleratorKey, a odczytują ją samym Keys (e.KeyData),
    /// więc klucz jest równy zarówno innemu AcceleratorKey, jak i Keys o tej samej wartości.
    /// </remarks>
    public struct AcceleratorKey
    {
        private Keys _keyData;

        public AcceleratorKey(Keys keyData)
        {
            _keyData = keyData;
        }

        public override bool Equals(object obj)
        {
            if (obj is AcceleratorKey)
                return ((AcceleratorKey)obj)._keyData == _keyData;
            if (obj is Keys)
                return (Keys)obj == _keyData;
            return false;
        }

        public override int GetHashCode()
        {
            // Ten sam kod co Keys.GetHashCode(), aby odczyt samym Keys trafił w to samo miejsce
            return _keyData.GetHashCode();
        }
    }

    /// <summary>
    /// Parametry wspólne programu
    /// </summary>
    public static class Parametry
    {
        /// <summary>
        /// Tablica skrótów klawiszowych: AcceleratorKey -> Accelerators
        /// </summary>
        public static Hashtable accelHash = new Hashtable()
        {
            { new AcceleratorKey(Keys.Escape), Accelerators.Exit },
            { new AcceleratorKey(Keys.Control | Keys.F), Accelerators.Filter },
            { new AcceleratorKey(Keys.Control | Keys.P), Accelerators.Print },
            { new AcceleratorKey(Keys.F5), Accelerators.Refresh }
        };
    }
}
