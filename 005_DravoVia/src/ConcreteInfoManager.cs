using System.Collections.Concurrent;
using System.Collections.Generic;
using DravoVia.Core;
using System;

namespace DravoVia 
{
    public static class ConcreteInfoManager
    {
        /// <summary>
        /// Returns a single <see cref="ConcreteInfo"/> object given an XcEntity and a <see cref="ConcreteInfoPrefs"/> object. If a dict is provided, it will return the <see cref="ConcreteInfo"/> associated with the given <see cref="XcEntity"/> from the <see cref="ConcreteInfo"/> dict given. If a <see cref="ConcreteInfo"/> associated with the given XcEntity does not exist, it will create it, and add it to the dict.
        /// </summary>
        /// <param name="ent">The Xc Entity to use in the Concrete Info.</param>
        /// <param name="prefs">The prefs to use in the ConcreteInfo.</param>
        /// <param name="dict">The Dictonary of Concrete infos to use. If null, none will be used.</param>
        /// <returns>The ConcreteInfo object associated with the XcEntity.</returns>
        public static ConcreteInfo GetConcreteInfo(XcEntity ent, ConcreteInfoPrefs prefs, ConcurrentDictionary<Guid, ConcreteInfo> dict = null)
        {

            if (dict != null)
            {
                if (dict.ContainsKey(ent.Guid))
                {
                    return dict[ent.Guid];
                }
            }

            ConcreteInfo info = new ConcreteInfo(ent, prefs);

            if (dict != null)
            {
                dict.TryAdd(ent.Guid, info);
            }

            return info;
        }

        /// <summary>
        /// Returns a list of <see cref="ConcreteInfo"/> objects given a list of <see cref="XcEntity"/>s and a <see cref="ConcreteInfoPrefs"/> object. It will check a given dict to see if it should use the Coincreteinfo in the dict or not. If there is a associated <see cref="ConcreteInfo"/> with the Entity and a <see cref="ConcreteInfo"/> is found in the dict, the found <see cref="ConcreteInfo"/> will be used. If not, it will create a <see cref="ConcreteInfo"/> and add it to the dict. To get a progres update, include an <see cref="IProgress{T}"/> object as a parameter.
        /// </summary>
        /// <param name="ents">The list of XcEntities to create <see cref="ConcreteInfo"/>s for.</param>
        /// <param name="prefs">The prefs for the Concrete Info.</param>
        /// <param name="dict">Dctonary of Concrete Infos to use. If null, none will be used.</param>
        /// <param name="progress">Progress upadte object.</param>
        /// <returns>The list of ConcreteInfo objects.</returns>
        public static List<ConcreteInfo> GetConcreteInfos(List<XcEntity> ents, ConcreteInfoPrefs prefs, ConcurrentDictionary<Guid, ConcreteInfo> dict = null, IProgress<double> progress = null)
        {
            ConcurrentBag<ConcreteInfo> infosToExport = new ConcurrentBag<ConcreteInfo>();

            if (dict == null) {dict = new ConcurrentDictionary<Guid, ConcreteInfo>(); }

            int measure = 0;
            foreach (XcEntity ent in ents)
            {

                infosToExport.Add(GetConcreteInfo(ent, prefs, dict));

                measure++;
                if (progress != null)
                {
                    progress.Report((Double)measure / ents.Count);
                }
            }


            return new List<ConcreteInfo>(infosToExport);
        }


    }

}
