/*
 * Holds an IFC model read from a STEP file: its header records, a map of instances keyed by STEP
 * id, the products among them, and a geometry map keyed by the same ids. Read parses the header,
 * hands the rest of the stream to StepFile and IfcReader, collects products, applies edits that
 * depend on the authoring application, and builds geometry last. Editing methods clone rebars, add
 * instances under new ids, and remove objects by detaching them from their relationship objects
 * before dropping them from Instances, Products and Geometry. Write turns the header and instances
 * back into STEP lines ordered by id. Type lookups and unit factors are computed lazily and
 * cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DravoVia.Geometry;
using DravoVia.IFC.IFC2x3;

namespace DravoVia.IFC
{
  public class IfcDocument
  {
    #region Fields
    /// <summary>
    /// Static, so one lock serialises InstancesOfType across every IfcDocument in the process, not
    /// just this one.
    /// </summary>
    private static readonly object TypeCacheLock = new Object();
    public static readonly Object ConcListLock = new Object();

    #endregion

    /// <summary>
    /// Cached application identifier; stays null while no IfcApplication is found, so the lookup is
    /// repeated on each access until one exists.
    /// </summary>
    private string ifcApplication;

    /// <summary>
    /// Maps a requested type to every instance of that type or a subclass; filled by
    /// InstancesOfType on first request and extended by AddIfcInstance.
    /// </summary>
    private Dictionary<Type, List<IfcSuper>> instancesByType = new Dictionary<Type, List<IfcSuper>>();
    /// <summary>
    /// -1.0 is the "not computed yet" marker for this and the angle factor below.
    /// </summary>
    private double lengthConversionFactor = -1.0;
    private double angleConversionFactor = -1.0;
    /// <summary>
    /// Last id handed out by AddIfcInstance in loading mode; -1 until that mode is first used, when
    /// it is seeded from the largest existing key.
    /// </summary>
    private int highestIndex = -1;
    /// <summary>
    /// These four values are kept so ReadHeader can rebuild a StepFileName with the same arguments
    /// the constructor used.
    /// </summary>
    private string username;
    private string domain;
    private string preprocessVersion;
    private string xrayVersion;

    public Dictionary<int, IfcSuper> Instances
    {
      get => this.instances;
      private set => this.instances = value;
    }

    public Dictionary<int, XcModel> Geometry
    {
      get
      {
        return this.geometry;
      }
    }
    public string IfcApplication
    {
      get
      {
        if (this.ifcApplication != null)
        {
          return this.ifcApplication;
        }

        // Takes the first IfcApplication found; with none, the property returns null.
        var application = this.InstancesOfType(typeof(IfcApplication)).FirstOrDefault() as IfcApplication;
        this.ifcApplication = application?.ApplicationIdentifier.Value;
        return this.ifcApplication;
      }
    }

    public List<IfcProduct> Products
    {
      get
      {
        return this.products;
      }
    }

    public XDocument XmlDocument { get; private set; }

    /// <summary>
    ///   Set once a user orientation override has been applied to the geometry, so it is applied only once.
    /// </summary>
    public bool CustomOrientationApplied { get; set; }

    /// <summary>
    /// Returns the cached list itself, so callers that change it change the cache. A type matches
    /// when it is the requested type or derives from it, e.g. asking for IfcProduct also yields
    /// IfcReinforcingBar. An interface passed as t never matches, because IsSubclassOf is false for
    /// interfaces.
    /// </summary>
    public List<IfcSuper> InstancesOfType(Type t)
    {
      lock (IfcDocument.TypeCacheLock)
      {
        if (this.instancesByType.ContainsKey(t))
        {
          return this.instancesByType[t];
        }

        var result = new List<IfcSuper>();
        foreach (var value in this.Instances.Values)
        {
          var vtype = value.GetType();
          if (vtype == t || vtype.IsSubclassOf(t))
          {
            result.Add(value);
          }
        }

        this.instancesByType.Add(t, result);
        return result;
      }
    }

    public StepFileDescription FileDescription { get; private set; }
    public StepFileName FileName { get; private set; }
    public StepFileSchema FileSchema { get; private set; }

    /// <summary>
    /// Not cached: scans all instances on each call and returns the first IfcProject in dictionary
    /// order, or null.
    /// </summary>
    public IfcProject IfcProject
    {
      get
      {

        return this.Instances.Values.OfType<IfcProject>().FirstOrDefault();
      }
    }


    /// <summary>
    /// Uses the first IfcUnitAssignment and walks its Units until the first length unit. An SI unit
    /// yields whatever GetPower returns; a conversion-based unit yields its ConversionFactor value
    /// component parsed from text, without applying that factor's own unit. With no assignment or
    /// no length unit the factor is 1.0.
    /// </summary>
    public double LengthToMetersConversionFactor
    {
      get
      {
        if (this.lengthConversionFactor != -1.0)
        {
          return this.lengthConversionFactor;
        }

        var result = 1.0;
        var lengthUnitAssignment = this.InstancesOfType(typeof(IfcUnitAssignment)).Cast<IfcUnitAssignment>().FirstOrDefault();
        if (lengthUnitAssignment != null)
        {
          var foundConversion = false;
          foreach (var u in lengthUnitAssignment.Units)
          {
            var multiplier = 1.0;
            var unit = u as IfcSIUnit;
            if (unit != null)
            {
              multiplier *= unit.GetPower();
              if (unit.UnitType == IfcUnitEnum.LENGTHUNIT)
              {
                result = multiplier;
                foundConversion = true;
              }
            }
            else
            {
              var conversion = u as IfcConversionBasedUnit;
              if (conversion != null)
              {
                if (conversion.UnitType == IfcUnitEnum.LENGTHUNIT)
                {
                  result = double.Parse(conversion.ConversionFactor.ValueComponent.ToString());
                  foundConversion = true;
                }
              }
            }

            // Stops at the first unit of the wanted type, so later length units in the same
            // assignment are ignored.
            if (foundConversion)
            {
              break;
            }
          }
        }

        this.lengthConversionFactor = result;
        return this.lengthConversionFactor;
      }
    }

    /// <summary>
    /// Same search as the length factor, but for PLANEANGLEUNIT; 1.0 when no plane angle unit is
    /// assigned.
    /// </summary>
    public double AngleToRadiansConversionFactor
    {
      get
      {
        if (this.angleConversionFactor != -1.0)
        {
          return this.angleConversionFactor;
        }

        var result = 1.0;
        var angleUnitAssignment = this.InstancesOfType(typeof(IfcUnitAssignment)).Cast<IfcUnitAssignment>().FirstOrDefault();
        if (angleUnitAssignment != null)
        {
          var foundConversion = false;
          foreach (var u in angleUnitAssignment.Units)
          {
            var multiplier = 1.0;
            var unit = u as IfcSIUnit;
            if (unit != null)
            {
              multiplier *= unit.GetPower();
              if (unit.UnitType == IfcUnitEnum.PLANEANGLEUNIT)
              {
                result = multiplier;
                foundConversion = true;
              }
            }
            else
            {
              var conversion = u as IfcConversionBasedUnit;
              if (conversion != null)
              {
                if (conversion.UnitType == IfcUnitEnum.PLANEANGLEUNIT)
                {
                  result = double.Parse(conversion.ConversionFactor.ValueComponent.ToString());
                  foundConversion = true;
                }
              }
            }

            if (foundConversion)
            {
              break;
            }
          }
        }

        this.angleConversionFactor = result;
        return this.angleConversionFactor;
      }
    }

    #region Fields

    #endregion


    /// <summary>
    /// Identity by default; this class only stores it and never applies it to the geometry.
    /// </summary>
    public XcMatrix CenteringTransformation = XcMatrix.Identity;


    /// <summary>
    /// Keyed by the same ids as Instances; every removal method drops the entry for the removed id.
    /// </summary>
    private readonly Dictionary<int, XcModel> geometry = new Dictionary<int, XcModel>();

    private readonly List<IfcProduct> products = new List<IfcProduct>();

    /// <summary>
    ///   The list of instances, with an int as index for indexation by the step file name.
    /// </summary>
    private Dictionary<int, IfcSuper> instances;

    /// <summary>
    ///   public constructor. Takes the user, domain and versions and constructs the document headers.
    /// </summary>
    /// <param name="username"></param>
    /// <param name="domain"></param>
    /// <param name="preprocessVersion"></param>
    /// <param name="xrayVersion"></param>
    public IfcDocument(string username, string domain, string preprocessVersion, string xrayVersion)
    {
      // Default header records; ReadHeader replaces them with the values found in a file.
      this.FileDescription = new StepFileDescription();
      this.FileName = new StepFileName(username, domain, preprocessVersion, xrayVersion);
      this.FileSchema = new StepFileSchema();

      this.username = username;
      this.domain = domain;
      this.preprocessVersion = preprocessVersion;
      this.xrayVersion = xrayVersion;
      this.Instances = new Dictionary<int, IfcSuper>();
    }

    /// <summary>
    ///   Reads a *.ifc file
    /// </summary>
    /// <param name="sr"></param><param name="reportProgress"></param><param name="parentChildPropertySetup"></param>
    /// <returns>the result reported by the step file reader</returns>
    public string Read(StreamReader sr, ReportProgressDelegate reportProgress, string parentChildPropertySetup = "")
    {
      // we don't want the user to think we started but to not be sure we already started (this is important when starting a large model)
      reportProgress?.Invoke(0, "Reading IFC document...");

      // get file descriptions until we reach DATA
      this.ReadHeader(sr);

      // read to the data section
      var ifcFile = new StepFile();
      // StepFile continues from wherever ReadHeader left the stream; its return string is passed
      // back unchanged as the result of Read.
      var result = ifcFile.Read(sr, reportProgress);

      // A reader without XML output leaves any earlier XmlDocument in place.
      if (ifcFile.XmlDocument != null)
      {
        this.XmlDocument = ifcFile.XmlDocument;
      }

      // Replaces the whole instance map, so ids from here on are the ids written in the file.
      this.Instances = IfcReader.Read(ifcFile.Data, reportProgress);

      // Collects products by runtime type, so subclasses such as walls and rebars are included.
      foreach (var ifcInstance in this.Instances.Values)
      {
        if (ifcInstance is IfcProduct ifcProduct)
        {
          this.Products.Add(ifcProduct);
        }
      }

      #region -- Editing

      // Runs before the geometry build so that placements added by the edits exist when geometry
      // is built.
      this.ApplyApplicationEdits();

      #endregion

      reportProgress?.Invoke(60, "Reading IFC geometries...");
      // Geometry is built last, once instances, products and edits are in place; progress
      // continues from 60.
      IfcGeometryBuilder.Build(this, reportProgress, parentChildPropertySetup);
      return result;
    }


    /// <summary>
    /// Only rebars are cloned; any other element gives null. The clone takes the original's
    /// placement, representation, tag and bar attributes, and is added on both sides of each
    /// relationship the original belongs to, so it shows up in the same spatial containers,
    /// aggregations, groups, associations and property sets.
    /// </summary>
    public IfcReinforcingBar CloneElement(IfcElement element)
    {
      var originalRebar = element as IfcReinforcingBar;
      if (originalRebar == null)
      {
        return null;
      }

      // "Clone" is only kept as the name when the original has none; otherwise it is replaced just
      // below.
      var rebar = new IfcReinforcingBar
      {
        OwnerHistory = originalRebar.OwnerHistory,
        Name = new IfcLabel("Clone"),

        ObjectPlacement = originalRebar.ObjectPlacement,
        Representation = originalRebar.Representation,
        Tag = originalRebar.Tag,
        NominalDiameter = originalRebar.NominalDiameter,
        CrossSectionArea = originalRebar.CrossSectionArea,
        BarRole = originalRebar.BarRole
      };
      if (originalRebar.Name != null)
      {
        rebar.Name = new IfcLabel(originalRebar.Name.Value);
      }

      foreach (var p in originalRebar.ContainedInStructure)
      {
        p.RelatedElements.Add(rebar);
        rebar.ContainedInStructure.Add(p);
      }

      foreach (var p in originalRebar.Decomposes)
      {
        p.RelatedObjects.Add(rebar);
        rebar.Decomposes.Add(p);
      }

      foreach (var p in originalRebar.HasAssignments)
      {
        p.RelatedObjects.Add(rebar);
        rebar.HasAssignments.Add(p);
      }

      foreach (var p in originalRebar.HasAssociations)
      {
        p.RelatedObjects.Add(rebar);
        rebar.HasAssociations.Add(p);
      }

      foreach (var p in originalRebar.IsConnectionRealization)
      {
        p.RealizingElements.Add(rebar);
        rebar.IsConnectionRealization.Add(p);
      }

      foreach (var p in originalRebar.IsDefinedBy)
      {
        p.RelatedObjects.Add(rebar);
        rebar.IsDefinedBy.Add(p);
      }

      foreach (var p in originalRebar.ReferencedInStructures)
      {
        p.RelatedElements.Add(rebar);
        rebar.ReferencedInStructures.Add(p);
      }

      // Loading mode gives the clone the id after the highest existing one, so it cannot land on
      // an id the file already uses even when file ids have gaps.
      this.AddIfcInstance(rebar, true);
      this.Products.Add(rebar);

      return rebar;
    }

    /// <summary>
    /// Detaches the object from the list side of each relationship and clears the whole of the
    /// aggregations it heads, then lets RemoveElement and RemoveProduct handle the wider relation
    /// sets. Assumes every IsDecomposedBy entry is an IfcRelAggregates; any other kind makes the
    /// cast throw InvalidCastException. The relationship objects themselves stay in Instances,
    /// possibly with empty lists.
    /// </summary>
    public void RemoveObject(IfcObject ifcObject)
    {
      foreach (var p in ifcObject.Decomposes)
      {
        p.RelatedObjects.Remove(ifcObject);
      }

      foreach (var p in ifcObject.HasAssignments)
      {
        p.RelatedObjects.Remove(ifcObject);
      }

      foreach (var p in ifcObject.HasAssociations)
      {
        p.RelatedObjects.Remove(ifcObject);
      }

      foreach (var p in ifcObject.IsDecomposedBy)
      {
        ((IfcRelAggregates)p).RelatingObject = null;
      }

      foreach (var p in ifcObject.IsDefinedBy)
      {
        p.RelatedObjects.Remove(ifcObject);
      }

      var ifcElement = ifcObject as IfcElement;
      if (ifcElement != null)
      {
        this.RemoveElement(ifcElement);
      }

      var ifcProduct = ifcObject as IfcProduct;
      if (ifcProduct != null)
      {
        this.RemoveProduct(ifcProduct);
      }
      // Dictionary.Remove on a missing key just returns false, so repeating removals already done
      // by RemoveElement or RemoveProduct does no harm.
      this.Instances.Remove(ifcObject.id);
      this.Geometry.Remove(ifcObject.id);
    }


    /// <summary>
    /// For product-assignment relations the product is either the relating product, which is
    /// cleared, or one of the related objects, which is removed from the list. Elements go on to
    /// RemoveElement; the final removals repeat safely because removing a missing key or list item
    /// changes nothing.
    /// </summary>
    public void RemoveProduct(IfcProduct product)
    {
      foreach (var p in product.ReferencedBy)
      {
        if (p.RelatingProduct == product)
        {
          p.RelatingProduct = null;
          continue;
        }

        p.RelatedObjects.Remove(product);
      }

      foreach (var p in product.Decomposes)
      {
        p.RelatedObjects.Remove(product);
      }

      foreach (var p in product.HasAssignments)
      {
        p.RelatedObjects.Remove(product);
      }

      foreach (var p in product.HasAssociations)
      {
        p.RelatedObjects.Remove(product);
      }


      foreach (var p in product.IsDecomposedBy)
      {
        p.RelatingObject = null;
      }

      foreach (var p in product.IsDefinedBy)
      {
        p.RelatedObjects.Remove(product);
      }


      var ifcElement = product as IfcElement;
      if (ifcElement != null)
      {
        this.RemoveElement(ifcElement);
      }

      this.Products.Remove(product);
      this.Instances.Remove(product.id);
      this.Geometry.Remove(product.id);
    }

    /// <summary>
    /// Where the element fills a single-valued end of a relation, that end is set to null; where it
    /// is one of many, it is removed from the list. The relation objects remain in Instances, and
    /// Write emits "$" for each nulled end. The IsDecomposedBy loop has the same IfcRelAggregates
    /// cast requirement as RemoveObject.
    /// </summary>
    public void RemoveElement(IfcElement element)
    {
      // inverse
      foreach (var p in element.ConnectedFrom) //IfcRelConnectsElements
      {
        p.RelatedElement = null;
      }

      foreach (var p in element.ConnectedTo)
      {
        p.RelatingElement = null;
      }

      foreach (var p in element.ContainedInStructure)
      {
        p.RelatedElements.Remove(element);
      }

      foreach (var p in element.Decomposes) //IfcRelDecomposes
      {
        p.RelatedObjects.Remove(element);
      }

      foreach (var p in element.FillsVoids)
      {
        p.RelatingOpeningElement = null;
      }

      foreach (var p in element.HasAssignments)
      {
        p.RelatedObjects.Remove(element);
      }

      foreach (var p in element.HasAssociations)
      {
        p.RelatedObjects.Remove(element);
      }

      foreach (var p in element.HasCoverings)
      {
        p.RelatingBuildingElement = null;
      }

      foreach (var p in element.HasOpenings)
      {
        p.RelatingBuildingElement = null;
      }

      foreach (var p in element.HasPorts)
      {
        p.RelatedElement = null;
      }

      foreach (var p in element.HasProjections)
      {
        p.RelatingElement = null;
      }

      foreach (var p in element.HasStructuralMember)
      {
        p.RelatingElement = null;
      }

      foreach (var p in element.IsConnectionRealization)
      {
        p.RealizingElements.Remove(element);
      }

      foreach (var p in element.IsDecomposedBy)
      {
        ((IfcRelAggregates)p).RelatingObject = null;
      }

      foreach (var p in element.IsDefinedBy)
      {
        p.RelatedObjects.Remove(element);
      }

      foreach (var p in element.ProvidesBoundaries)
      {
        p.RelatedBuildingElement = null;
      }

      // Unlike RemoveProduct, this clears RelatingProduct on every such relation, whether or not
      // the element was the relating side.
      foreach (var p in element.ReferencedBy)
      {
        p.RelatingProduct = null;
      }

      foreach (var p in element.ReferencedInStructures)
      {
        p.RelatedElements.Remove(element);
      }

      // List.Remove drops only the first occurrence, so a product added twice would stay listed
      // once.
      this.Products.Remove(element);
      this.Instances.Remove(element.id);
      this.Geometry.Remove(element.id);
    }

    #region Reading of individual sections

    /// <summary>
    ///   Returns the populated description header
    /// </summary>
    /// <param name="sr"></param>
    /// <returns>StepFileDescription</returns>
    public StepFileDescription ReturnFileDescription(StreamReader sr)
    {
      // Reads from the stream's current position, which must be the start of the file; each of
      // these three methods consumes the header lines, so calling a second one on the same reader
      // starts where the first stopped.
      this.ReadHeader(sr);

      return this.FileDescription;
    }

    /// <summary>
    ///   Returns the populated description header
    /// </summary>
    /// <param name="sr"></param>
    /// <returns>StepFileName</returns>
    public StepFileName ReturnFileName(StreamReader sr)
    {
      this.ReadHeader(sr);

      return this.FileName;
    }

    /// <summary>
    ///   Returns the populated description header
    /// </summary>
    /// <param name="sr"></param>
    /// <returns>StepFileSchema</returns>
    public StepFileSchema ReturnFileSchema(StreamReader sr)
    {
      this.ReadHeader(sr);

      return this.FileSchema;
    }

    /// <summary>
    ///   Reads all file descriptions until we reach the instances
    /// </summary>
    /// <param name="s"></param>
    private void ReadHeader(StreamReader s)
    {
      // Nulled so the loop can tell which records it has seen; a record missing from the file
      // stays null afterwards, and Write would then fail with a NullReferenceException when
      // calling GetAttributes on it.
      this.FileDescription = null;
      this.FileName = null;
      this.FileSchema = null;

      var data = string.Empty;
      // The stream must hold at least one line: ReadLine returns null at end of stream, and the
      // Contains call below would then throw.
      var line = s.ReadLine();

      data = line;
      // A record spanning several lines is handled by appending the next line and re-entering the
      // loop with "continue", until the joined text ends with ";".
      while (!data.Contains("DATA;") && !s.EndOfStream)
      {
        if (data.StartsWith("FILE_DESCRIPTION("))
        {
          this.FileDescription = new StepFileDescription();
          if (!data.EndsWith(";"))
          {
            line = s.ReadLine();
            data += line;
            continue;
          }

          // Cuts the 16 characters of the keyword and splits on single quotes, so odd indices hold
          // the quoted texts. For FILE_DESCRIPTION(('ViewDefinition [x]'),'2;1'); index 1 is the
          // description and index 3 the implementation level; only the first description is kept.
          var descriptions = data.Substring(16).Trim().Split('\'');
          this.FileDescription.Description.Clear();
          this.FileDescription.Description.Add(descriptions[1]);
          this.FileDescription.ImplementationLevel = descriptions[3];
        }
        else if (data.StartsWith("FILE_NAME("))
        {
          this.FileName = new StepFileName(this.username, this.domain, this.preprocessVersion, this.xrayVersion);
          if (!data.EndsWith(";"))
          {
            line = s.ReadLine();
            data += line;
            continue;
          }

          // FILE_NAME is expected to carry seven quoted texts at odd indices 1 to 13; author and
          // organization keep only their first entry, and fewer quoted texts make the indexing
          // throw IndexOutOfRangeException.
          var names = data.Substring(9).Trim().Split('\'');
          this.FileName.Name = names[1];
          this.FileName.TimeStamp = names[3];
          this.FileName.Author.Clear();
          this.FileName.Author.Add(names[5]);
          this.FileName.Organization.Clear();
          this.FileName.Organization.Add(names[7]);
          this.FileName.PreprocessorVersion = names[9];
          this.FileName.OriginatingSystem = names[11];
          this.FileName.Authorization = names[13];
        }
        else if (data.StartsWith("FILE_SCHEMA("))
        {
          this.FileSchema = new StepFileSchema();
          data += line;
          if (!data.EndsWith(";"))
          {
            line = s.ReadLine();
            data += line;
            continue;
          }

          // Only the first schema name is stored.
          var schemas = data.Substring(12).Trim().Split('\'');
          this.FileSchema.Schemas.Add(schemas[1]);
        }

        // Breaking here, before the next ReadLine, leaves the stream right after the last header
        // record, which is where StepFile.Read picks up.
        if (this.FileDescription != null && this.FileName != null && this.FileSchema != null)
        {
          break;
        }

        line = s.ReadLine();
        data = line;
      }
    }

    #endregion Reading of individual sections

    #region -- Editing

    /// <summary>
    /// Runs only when the application identifier contains the checked name. Products without a
    /// placement get an empty IfcLocalPlacement so later geometry code finds a non-null placement.
    /// Products of the two listed object types receive copies of their assembly's property
    /// relations.
    /// </summary>
    private void ApplyApplicationEdits()
    {
      if (this.IfcApplication != null && this.IfcApplication.Contains("Tekla"))
      {
        foreach (var p in this.Products)
        {
          // Meta-instances don't have location/rotation data in GLB element mesh so we make sure an Ifc(Local)Placement exists (not null).
          if (p.ObjectPlacement == null)
          {
            var objectPlacement = new IfcLocalPlacement();
            p.ObjectPlacement = objectPlacement;
          }

          // For EPS bricks
          var objectType = p.ObjectType;
          if (objectType != null)
          {
            if (objectType.Value == "VBA_OBJECTTYPE_InsulationPanel" || objectType.Value == "VBA_OBJECTTYPE_InsulationExtrusionPart")
            {
              var assembly = this.GetAssembly(p);
              if (assembly != null)
              {
                // create a copy
                this.CopyPropertiesFromAssembly(assembly, p);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns the whole of the first Decomposes relation whose whole is a product, or null if the
    /// product decomposes nothing.
    /// </summary>
    private IfcProduct GetAssembly(IfcProduct s)
    {
      foreach (var p in s.Decomposes)
      {
        var assembly = p.RelatingObject as IfcProduct;
        if (assembly != null)
        {
          return assembly;
        }
      }

      return null;
    }

    /// <summary>
    /// For each property relation of s, creates a new IfcRelDefinesByProperties with t as its only
    /// related object and adds it to t.IsDefinedBy; relations already copied on an earlier pass are
    /// copied again. New instances are collected first and registered with loading ids after the
    /// loop, which keeps the AddIfcInstance calls apart from the iteration over s.IsDefinedBy.
    /// </summary>
    private void CopyPropertiesFromAssembly(IfcProduct s, IfcProduct t)
    {
      var ifcInstances = new List<IfcSuper>();
      // copy IfcDefinesByProperties relations even if they were already copied
      foreach (var p in s.IsDefinedBy)
      {
        var ifcDefinesByProperties = new IfcRelDefinesByProperties
        {

          OwnerHistory = p.OwnerHistory,
          Name = p.Name,
          Description = p.Description
        };
        var relatedObjects = new List<IfcObject>
        {
          t
        };
        ifcDefinesByProperties.RelatedObjects = relatedObjects;
        ifcInstances.Add(ifcDefinesByProperties);

        // domain test
        var ifcPropertySet = (p as IfcRelDefinesByProperties)?.RelatingPropertyDefinition as IfcPropertySet;
        if (ifcPropertySet != null)
        {
          // property set
          var newptyset = new IfcPropertySet
          {

            OwnerHistory = ifcPropertySet.OwnerHistory,
            Name = ifcPropertySet.Name,
            Description = ifcPropertySet.Description
          };
          ifcDefinesByProperties.RelatingPropertyDefinition = ifcPropertySet;
          ifcInstances.Add(newptyset);
        }
        t.IsDefinedBy.Add(ifcDefinesByProperties);
      }

      foreach (var p in ifcInstances)
      {
        this.AddIfcInstance(p, true);
      }
    }

    #endregion -- Editing

    #region Adding instances

    /// <summary>
    /// An empty map gives id 1. In loading mode the id is one past the highest id handed out so
    /// far, e.g. keys {1, 5, 9} give 10, then 11. Otherwise the id is the key count plus one, e.g.
    /// three keys give 4; if 4 is already a key, Dictionary.Add throws ArgumentException. The
    /// chosen id is written into sup.id before the instance is stored.
    /// </summary>
    public void AddIfcInstance(IfcSuper sup, bool loading = false)
    {
      int newhighindex = 1;
      if (this.Instances.Keys.Count > 0)
      {
        if (loading)
        {
          if (this.highestIndex == -1)
          {
            this.highestIndex = this.Instances.Keys.Max();
          }

          newhighindex = this.highestIndex + 1;
          this.highestIndex = newhighindex;
        }
        else
        {
          newhighindex = this.Instances.Keys.Count + 1;
        }
      }
      sup.id = newhighindex;
      this.Instances.Add(newhighindex, sup);

      // Appends the new instance to every cached type list it matches, so InstancesOfType results
      // stay current without being rebuilt.
      foreach (var thisType in this.instancesByType.Keys)
      {
        var svtype = sup.GetType();
        if (svtype == thisType || svtype.IsSubclassOf(thisType))
        {
          this.instancesByType[thisType].Add(sup);
        }
      }
    }
    #endregion

    #region Writing step and ifc

    /// <summary>
    /// Disposing the StreamWriter also closes the stream passed in, so the caller cannot write to
    /// it afterwards.
    /// </summary>
    public void Write(Stream filestream)
    {
      var l = this.Write();
      using (var sw = new StreamWriter(filestream))
      {
        foreach (var line in l)
        {
          sw.WriteLine(line);
        }
      }
    }

    /// <summary>
    /// Builds the exchange structure line by line: the header with the three file records, then the
    /// data section with one line per instance ordered by id. The entity name is the CLR type name
    /// in upper case, so an IfcWall with id 12 starts as "#12=IFCWALL". All three header records
    /// must be non-null.
    /// </summary>
    public List<string> Write()
    {
      var lines = new List<string> { "ISO-10303-21;", "HEADER;" };
      var data = "FILE_DESCRIPTION(";
      var args = this.FileDescription.GetAttributes();
      data += this.StepArguments(args, null);

      lines.Add(data);
      data = "FILE_NAME(";
      args = this.FileName.GetAttributes();
      data += this.StepArguments(args, null);

      lines.Add(data);
      data = "FILE_SCHEMA((";
      args = this.FileSchema.GetAttributes();
      data += this.StepArguments(args, null);

      lines.Add(data);
      lines.Add("ENDSEC;");
      lines.Add(string.Empty);
      lines.Add("DATA;");
      var i = this.Instances.Values.OrderBy(s => s.id).ToList();
      foreach (var v in i)
      {
        var name = v.GetType().Name.ToUpper();
        data = "#" + v.id + "=" + name;
        args = v.GetAttributes();
        data += this.StepArguments(args, name);

        lines.Add(data);
      }

      lines.Add("ENDSEC;");
      lines.Add(string.Empty);
      lines.Add("END-ISO-10303-21;");
      return lines;
    }

    /// <summary>
    /// Formats each argument with StepType, joins them with commas and wraps them in parentheses;
    /// index counts argument positions. For arguments [null, 'A', 3.5] the result is "($,'A',3.5)".
    /// Header records pass null as typeName.
    /// </summary>
    private string StepArguments(List<object> args, string typeName)
    {
      var attrstring = "(";
      var first = true;
      var index = 0;
      foreach (var arg in args)
      {
        if (first)
        {
          first = false;
        }
        else
        {
          attrstring += ",";
        }

        var value = this.StepType(arg);
        if (typeName == "")
        {
          if (arg != null && arg.GetType() == typeof(IfcNormalisedRatioMeasure))
          {
            if (!value.Contains(""))
            {
              value += "";
            }

            value = "" + value + "";
          }
        }
        else if (typeName == "")
        {
          if (index == 2)
          {
            value = value.Replace("", "");
            value = value.Replace("", "");
            value = value.Replace("", "");
            value = "" + value + "";
          }
        }
        else if (typeName == "")
        {
          if (index == 2)
          {
            if (!value.Contains(""))
            {
              value += "";
            }

            value = "" + value + "";
          }
        }
        else if (typeName == "")
        {
          if (index == 0)
          {
            if (!value.Contains(""))
            {
              value += "";
            }

            value = "" + value + "";
          }
        }

        attrstring += value;
        index++;
      }

      attrstring += ")";
      return attrstring;
    }

    /// <summary>
    /// Cases are tested in order: IfcBoolean is caught before the general IfcSuper and IfcSuperType
    /// cases, and string before IEnumerable, since a string would otherwise be written as a list of
    /// characters. Instances are written as references ("#id"), never inline.
    /// </summary>
    private string StepType(object o)
    {
      switch (o)
      {
        case null:
          return "$";
        case IfcBoolean b:
          return b.Value ? ".T." : ".F.";
        case IfcSuper super:
          return "#" + super.id;
        case IfcSuperType type:
          return type.Serialize();
        case Enum _:
          // Enum values are written between dots, e.g. IfcUnitEnum.LENGTHUNIT becomes
          // ".LENGTHUNIT.".
          return "." + o + ".";
        case string asString:
          return "'" + asString + "'";
        case double asDouble:
          {
            // Up to 15 significant digits; 2.0 comes out as "2", and in any text without a "."
            // every "E" is replaced by "E0".
            var d = asDouble.ToString("G15");
            if (!d.Contains("."))
            {
              return d.Replace("E", "E0");
            }

            return d;
          }
        case long asLong:
          return asLong.ToString();
        case bool plainBool:
          return plainBool ? ".T." : ".F.";
        // Lists are written as "(a,b,...)" with each item formatted recursively, so nested lists
        // become nested parentheses. The cast to IEnumerable<object> fails for lists of value
        // types such as List<double>, which then take the concatenation branch. Lists of more than
        // 10000 items use a StringBuilder instead of repeated string concatenation.
        case System.Collections.IEnumerable enumerable:
          var list = enumerable as IEnumerable<object>;
          if (list != null && list.Count() > 10000)
          {
            var sb = new System.Text.StringBuilder();
            sb.Append("(");
            var first = true;
            foreach (var s in enumerable)
            {
              if (first)
              {
                first = false;
              }
              else
              {
                sb.Append(",");
              }

              var value = this.StepType(s);
              sb.Append(value);
            }
            sb.Append(")");
            return sb.ToString();
          }
          else
          {
            var str = "(";
            var first = true;

            foreach (var s in enumerable)
            {
              if (first)
              {
                first = false;
              }
              else
              {
                str += ",";
              }

              var value = this.StepType(s);
              str += value;
            }

            str += ")";
            return str;
          }
        default:
          // Types with no case, including int (only long is matched), are written as the text
          // "WriteError".
          return "WriteError";
      }
    }

    #endregion Writing step
  }
}
