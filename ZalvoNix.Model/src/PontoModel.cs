using System;

namespace ZalvoNix.Model
{
    /// <summary>
    /// Holds one point; latitude and longitude are independent nullable values, so either can be
    /// absent without the other, and no range check is applied here.
    /// </summary>
    public class PontoModel
    {
        /// <summary>Latitude.</summary>
        private Nullable<decimal> latitude;

        /// <summary>Longitude.</summary>
        private Nullable<decimal> longitude;

        #region Propriedades

        /// <summary>Get e Set - Latitude.</summary>
        /// <value>Informa a latitude do ponto.</value>
        public Nullable<decimal> Latitude
        {
            get { return latitude; }
            // Any value is stored as given, including null and out-of-range degrees.
            set { latitude = value; }
        }

        /// <summary>Get e Set - Longitude.</summary>
        /// <value>Informa a longitude do ponto.</value>
        public Nullable<decimal> Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        #endregion
    }
}
