/*
 * Plain data holders: an XcMultilaserPosition keeps a settable list of XcMultilaserFolderPosition
 * entries, each pairing a Guid with a TransformHash string; nothing here computes or checks them.
 */
using System;
using System.Collections.Generic;
namespace DravoVia.Core
{
    #region XcMultilaserPosition
    public class XcMultilaserPosition
    {
        public List<XcMultilaserFolderPosition> FolderPositions { get => _folderPositions; set => _folderPositions = value; }
        private List<XcMultilaserFolderPosition> _folderPositions = new List<XcMultilaserFolderPosition>();

        public XcMultilaserPosition()
        {
        }
    }
    #endregion

    #region XcMultilaserFolderPosition
    public class XcMultilaserFolderPosition
    {
        public Guid Guid { get => _guid; set => _guid = value; }
        public string TransformHash { get => _transformHash; set => _transformHash = value; }

        private Guid _guid;
        /// <summary>
        /// With no initializer, TransformHash stays null until assigned, unlike FolderPositions,
        /// which starts as an empty list.
        /// </summary>
        private string _transformHash;
        public XcMultilaserFolderPosition()
        {
        }
    }
    #endregion
}
