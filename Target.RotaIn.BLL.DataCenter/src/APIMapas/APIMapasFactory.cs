/*
 * Hands out one map provider per TipoAPIMapas value, picked by an if chain. Each provider is
 * created on first request, kept in its own static field and returned again on later calls in the
 * same process. A type that matches no branch gives null, and any exception is logged before it is
 * rethrown.
 */
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Configuracao.DataCenter;
using Target.RotaIn.BLL.Base;
using System;

namespace Target.RotaIn.BLL.DataCenter.APIMapas
{
    public static class APIMapasFactory
    {
        private static MapLink _mapLink;
        private static GoogleMaps _googleMaps;
        private static BingMaps _bingMaps;
        private static ArcGIS _arcGis;

        /// <summary>
        /// Returns the cached provider for tipo, or null when tipo matches none of the four
        /// branches, so callers must check for null before use.
        /// </summary>
        public static BaseAPIMapas CreateAPIMapas(TipoAPIMapas tipo)
        {
            try
            {
                if (tipo == TipoAPIMapas.MapLink)
                {
                    return ObterAPIMapLink();
                }
                else if (tipo == TipoAPIMapas.GoogleMaps)
                {
                    return ObterAPIGoogleMaps();
                }
                else if (tipo == TipoAPIMapas.BingMaps)
                {
                    return ObterAPIBingMaps();
                }
                else if (tipo == TipoAPIMapas.ArcGIS)
                {
                    return ObterAPIArcGIS();
                }

                return null;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        private static BaseAPIMapas ObterAPIMapLink()
        {
            // Lazy creation: the first call builds the instance, and every later call returns that
            // same object from the static field.
            if (_mapLink == null)
            {
                _mapLink = new MapLink();
            }

            return _mapLink;
        }

        private static BaseAPIMapas ObterAPIGoogleMaps()
        {
            if (_googleMaps == null)
            {
                _googleMaps = new GoogleMaps();
            }

            return _googleMaps;
        }

        private static BaseAPIMapas ObterAPIBingMaps()
        {
            if (_bingMaps == null)
            {
                _bingMaps = new BingMaps();
            }

            return _bingMaps;
        }

        private static BaseAPIMapas ObterAPIArcGIS()
        {
            if (_arcGis == null)
            {
                _arcGis = new ArcGIS();
            }

            return _arcGis;
        }
    }
}
