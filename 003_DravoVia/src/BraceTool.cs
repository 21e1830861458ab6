/*
 * An interactive modelling tool that turns picked wall faces into braces and shows a properties
 * window for them. OnStart saves the view's selection setting and then turns it off. It opens the
 * window for braces already selected in the document and starts a continuous face-selection jig.
 * Each time the jig ends, the picked items are gathered into braces, which reopen the window.
 * OnClose restores the selection setting. The public Min/Max methods are callbacks that write
 * offset or height values into a brace's CustomData, raise the matching property change and ask
 * the bracing manager to update.
 */
using System.Xml.Linq;
using System.Windows.Controls;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Net.Sockets;
using System.Text.Json.Serialization;
using netDxf.Tables;
using System.Windows;
using netDxf;
using System;
using System.Text.Json;
using System.Net.Http;
using Microsoft.Win32;
using System.Windows.Markup;
using System.Collections.Generic;
using DravoVia.Geometry;
using System.Linq;
using DravoVia.Core;
using DravoVia.UI;
namespace DravoVia
{
   public class BraceTool : ToolBase
   {
      BracePropertiesWindow _bracePropertiesWindow;
      BracingManager _bracingManager;
      FaceSelectionJig _faceSelectionJig;
      /// <summary>
      /// Holds the view's selection setting from before OnStart, so OnClose can put it back; it
      /// stays true if the tool never started with a document.
      /// </summary>
      bool _selection = true;
      public BraceTool( MainWindowViewModel mainVM ) : base( mainVM, eLicenseTypes.GENERIC, eDocType.MODEL, eTreeStyle.SHOWFACES, "BraceTool", eCommandLocation.RIBBON_MODELER, eCyteRelRequirements.NONE )
      {
         _bracingManager = _mainVM.BracingManager;
         AddJig( FaceSelectionJig.TAG, new FaceSelectionJig( _mainVM ) );
         _faceSelectionJig = GetJig( FaceSelectionJig.TAG ) as FaceSelectionJig;
         // The jig keeps selecting after each pick instead of ending the tool, so every pick
         // raises OnJigEnd.
         _faceSelectionJig.Continuous = true;
         _faceSelectionJig.OnJigEnd += _faceSelectionJig_OnJigEnd;
      }

      private void _faceSelectionJig_OnJigEnd( object sender, EventArgs e )
      {
         // Jig events that arrive while the tool is not active are ignored.
         if ( !IsActive )
            return;
         List<FaceSelectionItem> selectedItems = _faceSelectionJig.SelectedItems;
         List<XcEntity> braces = new List<XcEntity>();

         if ( selectedItems == null || selectedItems.Any() == false )
            return;

         // Existing braces are kept as they are, concrete entities are converted to braces, and
         // anything else is skipped, as are null or hidden-in-tree items.
         foreach ( FaceSelectionItem item in selectedItems )
         {
            if ( item?.SelectedEntity == null || item.SelectedEntity.IsVisibleInTree == false )
               continue;

            if ( item.SelectedEntity.ImgSource == Constants.IMG_BRACE )
            {
               braces.Add( item.SelectedEntity );
            }
            else if ( XcUtils.IsConcreteEntity( item.SelectedEntity ) )
            {
               XcFace face = item.SelectedFace;
               XcEntity entity = item.SelectedEntity;
               XcVector3 normal = face.GetFacingDirection();

               // Faces that mostly face up or down are rejected. For example, normal (0,0,1) gives
               // 1 > 0, so it is skipped, while (0.6,0.6,0.5) gives 0.5 > 1.2, which is false, so
               // it is accepted.
               if ( Math.Abs( normal.Z ) > Math.Abs( normal.X ) + Math.Abs( normal.Y ) )
               {
                  // brace along Z is not allowed
                  continue;
               }

               XcEntity brace = _mainVM.BracingManager.GetCreateBrace( entity );


               if ( brace != null )
               {
                  // The selection item now points at the brace instead of the wall it came from.
                  item.SelectedEntity = brace;

                  if ( face != null )
                  {
                     // The face centre and normal are stored as strings under the property key
                     // texts, for later reading.
                     brace.CustomData[ eBraceProperty.CENTER.Text() ] = face.GetCenterPoint().ToString();
                     brace.CustomData[ eBraceProperty.NORMAL.Text() ] = normal.ToString();
                  }

                  braces.Add( brace );
               }
            }
         }

         if ( braces.Any() )
         {
            OpenWindow( braces );
         }
         else
         {
            // This message is shown only when no pick produced a brace.
            _mainVM.DisplayMessage( "Please select a wall" );
         }
      }

      protected override void OnStart()
      {
         XcDoc doc = _mainVM.ActiveDoc;

         if ( doc == null )
            return;

         // The current value is saved before selection is disabled, and OnClose restores it.
         _selection = _mainVM.ViewManager.SelectionEnabled;
         _mainVM.ViewManager.SelectionEnabled = false;

         List<XcEntity> braces = new List<XcEntity>();

         foreach ( XcEntity entity in doc.SelectedEntities )
         {
            if ( entity.ImgSource == Constants.IMG_BRACE )
               braces.Add( entity );
         }

         // With no braces selected, OpenWindow shows nothing, but the jig still starts so the user
         // can pick faces.
         OpenWindow( braces );
         _faceSelectionJig.Start();
      }

      protected override void OnClose()
      {
         _mainVM.ViewManager.SelectionEnabled = _selection;
         CloseWindow();
      }

      void OpenWindow( List<XcEntity> braces )
      {
         // Any earlier window is closed first, so at most one properties window exists.
         CloseWindow();

         if ( _mainVM.ActiveDoc == null )
            return;

         if ( braces == null || braces.Any() == false )
            return;

         // The manager receives the whole list, while the window is built around only the last
         // brace.
         _mainVM.BracingManager.CurrentBraces = braces;

         // Without a running WPF application no window is created, but the braces are still made
         // visible and highlighted.
         if ( System.Windows.Application.Current != null )
         {
            _bracePropertiesWindow = new BracePropertiesWindow( _mainVM, braces.Last(), _bracingManager, this );
            _bracePropertiesWindow.Owner = System.Windows.Application.Current.MainWindow;
            _bracePropertiesWindow.Show();
            // Removing the handler before adding it keeps Closing from being subscribed twice.
            _bracePropertiesWindow.Closing -= _bracePropertiesWindow_Closing;
            _bracePropertiesWindow.Closing += _bracePropertiesWindow_Closing;
         }

         foreach ( XcEntity brace in braces )
         {
            brace.IsVisible = true;
            brace.IsHighlighted = true;
         }
      }

      void CloseWindow()
      {
         _bracePropertiesWindow?.Close();
         _bracePropertiesWindow = null;
      }

      /// <summary>
      /// Closing the window clears all highlighting in the active document, including the
      /// highlighting that OpenWindow applied.
      /// </summary>
      private void _bracePropertiesWindow_Closing( object sender, CancelEventArgs e )
      {
         XcDoc doc = _mainVM.ActiveDoc;

         if ( doc == null )
            return;

         doc.DehighlightAll();
      }

      /// <summary>
      /// Each Min/Max method ignores anything that is not a brace with geometry, and does nothing
      /// when no document is open. This one resets OFFSET_X to "0.0" and raises "ValueMinX" so
      /// bound controls refresh.
      /// </summary>
      public void MinXOffset( object obj )
      {
         XcEntity brace = obj as XcEntity;

         if ( brace?.Geometry == null )
            return;

         if ( brace.ImgSource != Constants.IMG_BRACE )
            return;

         if ( _mainVM.ActiveDoc == null )
            return;

         brace.CustomData[ eBraceProperty.OFFSET_X.Text() ] = "0.0";
         brace.FirePropertyChanged( "ValueMinX" );
         _bracingManager.UpdateAllObjects( brace );
      }

      /// <summary>
      /// OFFSET_X is set to the width of the brace faces matched by the two face tags, converted
      /// from meters to feet. For example, 3 m gives about 9.84. If no faces match, the value is
      /// left unchanged.
      /// </summary>
      public void MaxXOffset( object obj )
      {
         XcEntity brace = obj as XcEntity;

         if ( brace?.Geometry == null )
            return;

         if ( brace.ImgSource != Constants.IMG_BRACE )
            return;

         if ( _mainVM.ActiveDoc == null )
            return;

         List<XcFace> faces = _bracingManager.GetBraceFaces( brace, eWallFaceEnum.NEGATIVE_Z_EXTERNAL.Text(), eBraceFaceEnum.NONE.Text() );

         if ( faces == null || faces.Any() == false )
            return;

         float d = _bracingManager.GetFacesWidth( faces );
         d = GeomUtils.MetersToFeet( d );
         // The float is written with the current culture's number format.
         brace.CustomData[ eBraceProperty.OFFSET_X.Text() ] = d.ToString();
         brace.FirePropertyChanged( "ValueMaxX" );
         _bracingManager.UpdateAllObjects( brace );
      }

      /// <summary>
      /// Resets OFFSET_Y to "0.0" and raises "ValueMinY", then updates the dependent objects.
      /// </summary>
      public void MinYOffset( object obj )
      {
         XcEntity brace = obj as XcEntity;

         if ( brace?.Geometry == null )
            return;

         if ( brace.ImgSource != Constants.IMG_BRACE )
            return;

         if ( _mainVM.ActiveDoc == null )
            return;

         brace.CustomData[ eBraceProperty.OFFSET_Y.Text() ] = "0.0";
         brace.FirePropertyChanged( "ValueMinY" );
         _bracingManager.UpdateAllObjects( brace );
      }

      /// <summary>
      /// Same as MaxXOffset, but it uses the positive-X top and internal faces and writes OFFSET_Y.
      /// </summary>
      public void MaxYOffset( object obj )
      {
         XcEntity brace = obj as XcEntity;

         if ( brace?.Geometry == null )
            return;

         if ( brace.ImgSource != Constants.IMG_BRACE )
            return;

         if ( _mainVM.ActiveDoc == null )
            return;

         List<XcFace> faces = _bracingManager.GetBraceFaces( brace, eWallFaceEnum.POSITIVE_X_TOP.Text(), eWallFaceEnum.POSITIVE_X_INTERNAL.Text() );

         if ( faces == null || faces.Any() == false )
            return;

         float d = _bracingManager.GetFacesWidth( faces );
         d = GeomUtils.MetersToFeet( d );
         brace.CustomData[ eBraceProperty.OFFSET_Y.Text() ] = d.ToString();
         brace.FirePropertyChanged( "ValueMaxY" );
         _bracingManager.UpdateAllObjects( brace );
      }

      /// <summary>
      /// Resets HEIGHT_MIN to "0.0" and raises "ValueHeightMin".
      /// </summary>
      public void MinHeight( object obj )
      {
         XcEntity brace = obj as XcEntity;

         if ( brace?.Geometry == null )
            return;

         if ( brace.ImgSource != Constants.IMG_BRACE )
            return;

         if ( _mainVM.ActiveDoc == null )
            return;

         brace.CustomData[ eBraceProperty.HEIGHT_MIN.Text() ] = "0.0";
         brace.FirePropertyChanged( "ValueHeightMin" );
         _bracingManager.UpdateAllObjects( brace );
      }

      /// <summary>
      /// HEIGHT_MAX is set from the height of the matched faces rather than their width, converted
      /// to feet. Nothing changes when no faces match.
      /// </summary>
      public void MaxHeight( object obj )
      {
         XcEntity brace = obj as XcEntity;

         if ( brace?.Geometry == null )
            return;

         if ( brace.ImgSource != Constants.IMG_BRACE )
            return;

         if ( _mainVM.ActiveDoc == null )
            return;

         List<XcFace> faces = _bracingManager.GetBraceFaces( brace, eWallFaceEnum.POSITIVE_X_EXTERNAL.Text(), eWallFaceEnum.NEGATIVE_X_INTERNAL.Text() );

         if ( faces == null || faces.Any() == false )
            return;

         float d = _bracingManager.GetFacesHeight( faces  );
         d = GeomUtils.MetersToFeet( d );
         brace.CustomData[ eBraceProperty.HEIGHT_MAX.Text() ] = d.ToString();
         brace.FirePropertyChanged( "ValueHeightMax" );
         _bracingManager.UpdateAllObjects( brace );
      }
   }
}
