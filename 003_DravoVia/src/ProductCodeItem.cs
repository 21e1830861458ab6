/*
 * Groups entities under a product code and image name, and lets the whole group be shown or hidden
 * through one IsVisible flag.
 */
using System.Collections.ObjectModel;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia
{
    public class ProductCodeItem : ViewModelBase
    {
        private string m_Code;
        private string m_ImgSource;
        public string Code
        {
            get => m_Code;
            set => m_Code = value;
        }
        public string ImgSource
        {
            get => m_ImgSource;
            set => m_ImgSource = value;
        }
        private ObservableCollection<XcEntity> m_Entities = new ObservableCollection<XcEntity>();
        public ObservableCollection<XcEntity> Entities
        {
            get => m_Entities;
            set => m_Entities = value;
        }

        private bool m_IsVisible = true;
        public bool IsVisible
        {
            get => m_IsVisible;
            // Setting the flag pushes the value to every entity currently in Entities before
            // storing it and raising the change notification; entities added later keep their own
            // visibility.
            set
            {
                foreach (XcEntity ent in Entities)
                {
                    ent.IsVisible = value;
                }
                m_IsVisible = value;

                FirePropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Gives the code and the entity count, e.g. "A1 3".
        /// </summary>
        public override string ToString()
        {
            return $"{Code} {Entities.Count}";
        }
    }

}
