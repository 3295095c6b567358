/*
 * Picks one decoder definition from a loaded list by manufacturer, family and model, falling back
 * to looser matches when no exact model is found.
 */
using System.Collections.Generic;
using System.Linq;

namespace DccCenter.Tools
{
    public class Tools
    {
        public static LibDccDomain.JmriDccDecoder FindDecoderInList(List<LibDccDomain.JmriDccDecoder> listDecoders, string mfg, string family, string model)
        {
            // Si pas de manufacturer tout affecté dans la famille
            if (string.IsNullOrEmpty(mfg))
            {
                // Without a manufacturer, only the family predicate is applied, and the first hit
                // or null is returned.
                return listDecoders.Find(LibDccDomain.JmriDccDecoder.ByFamily(family));
            }
            else
            {
                // Filtre par manufacturer + famille
                List<LibDccDomain.JmriDccDecoder> listDecoders2 = listDecoders.Where(d => d.Manufacturer == mfg && d.Family == family).ToList();

                // No decoder with that manufacturer and family gives null; a single match is
                // returned whatever its model.
                if (listDecoders2.Count == 0)
                {
                    return null;
                }
                else if (listDecoders2.Count == 1)
                {
                    return listDecoders2.First();
                }
                else
                {
                    // Recherche du modèle à l'intérieur de la liste des décodeurs restante
                    LibDccDomain.JmriDccDecoder dec = listDecoders2
                        .Where(d => d.Manufacturer == mfg && d.Family == family)
                        .FirstOrDefault(d => d.ListModels.Any(m => m.Name == model));
                    // When several decoders match but none lists the model name, the first of them
                    // is the default; for example, three candidates with no model hit return the
                    // first in list order.
                    if (dec == null)
                    {
                        // default if not found
                        return listDecoders2.First();
                    }
                    else
                    {
                        return dec;
                    }
                }
            }
        }
    }
}
