/*
 * One erection material and its quantity within a connection, notifying on each real change so the
 * owning connection can relay row edits.
 */
using System;
using DravoVia.UI;

// ReSharper disable once CheckNamespace
namespace DravoVia.Settings
{
    public class EBOMSettingsConnectionErectionMaterial : ViewModelBase
    {
        private float pQuantity;
        private XcErectionMaterial pErectionMaterial;
        public float Quantity
        {
            get { return pQuantity; }
            set
            {
                // Exact float comparison, so any different value, however small the difference,
                // raises the notification.
                if (value.Equals(pQuantity)) return;
                pQuantity = value;
                FirePropertyChanged("Quantity");
            }
        }

        public XcErectionMaterial ErectionMaterial
        {
            get { return pErectionMaterial; }
            set
            {
                if (Equals(value, pErectionMaterial)) return;
                pErectionMaterial = value;
                FirePropertyChanged("ErectionMaterial");
            }
        }

        public EBOMSettingsConnectionErectionMaterial Clone()
        {
            // MemberwiseClone is shallow: the clone refers to the same XcErectionMaterial object
            // as the original.
            return (EBOMSettingsConnectionErectionMaterial)MemberwiseClone();
        }
    }
}
