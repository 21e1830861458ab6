/*
 * Holds entity classes that turn positional attribute values into typed fields and list those
 * fields back out in the same order. A caller passes each attribute with its index to Parse. The
 * leading indices go to the base class, and the later ones are cast or wrapped into the subclass's
 * own fields. GetAttributes starts from the base class list and appends the subclass fields in the
 * order of the Parse cases, so the position in the list and the Parse index must stay in step.
 * IfcShapeAspect also writes back-references into related objects under the shared
 * IfcDocument.ConcListLock.
 */
using System;
using System.Collections.Generic;
using j = DravoVia.IFC.IfcUtils;


namespace DravoVia.IFC.IFC2x3
{
	/// <summary>
	/// Schedule timing entity: indices 0–4 are handled by IfcControl, and indices 5–22 fill the
	/// date, duration, float, criticality and completion fields declared below.
	/// </summary>
	public class IfcScheduleTimeControl : IfcControl
	{
		public IfcScheduleTimeControl() { }
		/// <summary>
		/// The date fields are assigned by a direct cast, so the incoming object must already be an
		/// IfcDateTimeSelect; nothing converts raw values for them.
		/// </summary>
		public IfcDateTimeSelect ActualStart = null;
		public IfcDateTimeSelect EarlyStart = null;
		public IfcDateTimeSelect LateStart = null;
		public IfcDateTimeSelect ScheduleStart = null;
		public IfcDateTimeSelect ActualFinish = null;
		public IfcDateTimeSelect EarlyFinish = null;
		public IfcDateTimeSelect LateFinish = null;
		public IfcDateTimeSelect ScheduleFinish = null;
		/// <summary>
		/// The duration and float fields accept either a ready IfcTimeMeasure or a boxed Double,
		/// which Parse wraps.
		/// </summary>
		public IfcTimeMeasure ScheduleDuration = null;
		public IfcTimeMeasure ActualDuration = null;
		public IfcTimeMeasure RemainingTime = null;
		public IfcTimeMeasure FreeFloat = null;
		public IfcTimeMeasure TotalFloat = null;
		/// <summary>
		/// A plain bool rather than a nullable, so it reads false until index 18 arrives with a
		/// non-null value.
		/// </summary>
		public bool IsCritical;
		public IfcDateTimeSelect StatusTime = null;
		public IfcTimeMeasure StartFloat = null;
		public IfcTimeMeasure FinishFloat = null;
		public IfcPositiveRatioMeasure Completion = null;
		/// <summary>
		/// No Parse case assigns this field and GetAttributes does not append it, so it lies
		/// outside the positional attribute list that these two methods exchange.
		/// </summary>
		public IfcRelAssignsTasks ScheduleTimeControlAssigned = null;



		/// <summary>
		/// A null attribute leaves the matching field unchanged, and an index above 22 matches no
		/// case and is ignored.
		/// </summary>
		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //GlobalId
				case 1: base.Parse(attribute, atbIndex); break; //OwnerHistory
				case 2: base.Parse(attribute, atbIndex); break; //Name
				case 3: base.Parse(attribute, atbIndex); break; //Description
				case 4: base.Parse(attribute, atbIndex); break; //ObjectType
				// The direct cast throws InvalidCastException if the object is not an
				// IfcDateTimeSelect.
				case 5:
					if (attribute != null)
					{
						ActualStart = (IfcDateTimeSelect)attribute;
					}
					break;
				case 6:
					if (attribute != null)
					{
						EarlyStart = (IfcDateTimeSelect)attribute;
					}
					break;
				case 7:
					if (attribute != null)
					{
						LateStart = (IfcDateTimeSelect)attribute;
					}
					break;
				case 8:
					if (attribute != null)
					{
						ScheduleStart = (IfcDateTimeSelect)attribute;
					}
					break;
				case 9:
					if (attribute != null)
					{
						ActualFinish = (IfcDateTimeSelect)attribute;
					}
					break;
				case 10:
					if (attribute != null)
					{
						EarlyFinish = (IfcDateTimeSelect)attribute;
					}
					break;
				case 11:
					if (attribute != null)
					{
						LateFinish = (IfcDateTimeSelect)attribute;
					}
					break;
				case 12:
					if (attribute != null)
					{
						ScheduleFinish = (IfcDateTimeSelect)attribute;
					}
					break;
				case 13:
					if (attribute != null)
					{
						// An existing IfcTimeMeasure is stored as the same reference; otherwise
						// the object is unboxed as Double, so a boxed 3600.0 becomes new
						// IfcTimeMeasure(3600.0), while a boxed Int32 would throw on the unboxing
						// cast.
						if (attribute is IfcTimeMeasure)
						{
							ScheduleDuration = attribute as IfcTimeMeasure;
						}
						else
						{
							ScheduleDuration = new IfcTimeMeasure((Double)attribute);
						}
					}
					break;
				case 14:
					if (attribute != null)
					{
						if (attribute is IfcTimeMeasure)
						{
							ActualDuration = attribute as IfcTimeMeasure;
						}
						else
						{
							ActualDuration = new IfcTimeMeasure((Double)attribute);
						}
					}
					break;
				case 15:
					if (attribute != null)
					{
						if (attribute is IfcTimeMeasure)
						{
							RemainingTime = attribute as IfcTimeMeasure;
						}
						else
						{
							RemainingTime = new IfcTimeMeasure((Double)attribute);
						}
					}
					break;
				case 16:
					if (attribute != null)
					{
						if (attribute is IfcTimeMeasure)
						{
							FreeFloat = attribute as IfcTimeMeasure;
						}
						else
						{
							FreeFloat = new IfcTimeMeasure((Double)attribute);
						}
					}
					break;
				case 17:
					if (attribute != null)
					{
						if (attribute is IfcTimeMeasure)
						{
							TotalFloat = attribute as IfcTimeMeasure;
						}
						else
						{
							TotalFloat = new IfcTimeMeasure((Double)attribute);
						}
					}
					break;
				case 18:
					if (attribute != null)
					{
						// Resetting to false first means a second parse of this index with
						// non-true text clears an earlier true.
						IsCritical = false;
						// The text is upper-cased before comparing, so "t", "T", "true" and "TRUE"
						// all give true, while "F" or any other text gives false.
						if (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE")
						{
							IsCritical = true;
						}
					}
					break;
				case 19:
					if (attribute != null)
					{
						StatusTime = (IfcDateTimeSelect)attribute;
					}
					break;
				case 20:
					if (attribute != null)
					{
						if (attribute is IfcTimeMeasure)
						{
							StartFloat = attribute as IfcTimeMeasure;
						}
						else
						{
							StartFloat = new IfcTimeMeasure((Double)attribute);
						}
					}
					break;
				case 21:
					if (attribute != null)
					{
						if (attribute is IfcTimeMeasure)
						{
							FinishFloat = attribute as IfcTimeMeasure;
						}
						else
						{
							FinishFloat = new IfcTimeMeasure((Double)attribute);
						}
					}
					break;
				case 22:
					if (attribute != null)
					{
						// Same wrap-or-reuse rule as the time measures, but producing an
						// IfcPositiveRatioMeasure; a boxed 0.5 becomes new
						// IfcPositiveRatioMeasure(0.5).
						if (attribute is IfcPositiveRatioMeasure)
						{
							Completion = attribute as IfcPositiveRatioMeasure;
						}
						else
						{
							Completion = new IfcPositiveRatioMeasure((Double)attribute);
						}
					}
					break;
			}
		}

		/// <summary>
		/// The appended order matches Parse cases 5 through 22, so reordering either method breaks
		/// the index-to-field pairing; IsCritical is added as a boxed bool.
		/// </summary>
		public override List<Object> GetAttributes()
		{
			List<Object> attributes = base.GetAttributes();
			attributes.Add(ActualStart);
			attributes.Add(EarlyStart);
			attributes.Add(LateStart);
			attributes.Add(ScheduleStart);
			attributes.Add(ActualFinish);
			attributes.Add(EarlyFinish);
			attributes.Add(LateFinish);
			attributes.Add(ScheduleFinish);
			attributes.Add(ScheduleDuration);
			attributes.Add(ActualDuration);
			attributes.Add(RemainingTime);
			attributes.Add(FreeFloat);
			attributes.Add(TotalFloat);
			attributes.Add(IsCritical);
			attributes.Add(StatusTime);
			attributes.Add(StartFloat);
			attributes.Add(FinishFloat);
			attributes.Add(Completion);
			return attributes;
		}

	}

	/// <summary>
	/// Derives straight from IfcSuper, and its Parse does not delegate to the base class, so its
	/// own attributes start at index 0.
	/// </summary>
	public class IfcSectionProperties : IfcSuper
	{
		public IfcSectionProperties() { }

		public IfcSectionTypeEnum? SectionType = null;
		public IfcProfileDef StartProfile = null;
		public IfcProfileDef EndProfile = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						// Enum.Parse matches the member name case-sensitively and throws
						// ArgumentException for text that names no member; a null attribute sets
						// the field back to null, unlike the profile fields, which keep their old
						// value.
						SectionType = ((IfcSectionTypeEnum)Enum.Parse(typeof(IfcSectionTypeEnum), attribute.ToString()));
					}
					else
					{
						SectionType = null;
					}
					break;
				case 1:
					if (attribute != null)
					{
						StartProfile = (IfcProfileDef)attribute;
					}
					break;
				case 2:
					if (attribute != null)
					{
						EndProfile = (IfcProfileDef)attribute;
					}
					break;
			}
		}

		/// <summary>
		/// Appends the section type, start profile and end profile after the base list, mirroring
		/// indices 0–2 of Parse.
		/// </summary>
		public override List<Object> GetAttributes()
		{
			List<Object> EntityAttributes = base.GetAttributes();
			EntityAttributes.Add(SectionType);
			EntityAttributes.Add(StartProfile);
			EntityAttributes.Add(EndProfile);
			return EntityAttributes;
		}

	}

	/// <summary>
	/// Reinforcement placement entity with six own attributes at indices 0–5; no index is delegated
	/// to the base class.
	/// </summary>
	public class IfcSectionReinforcementProperties : IfcSuper
	{
		public IfcSectionReinforcementProperties() { }

		public IfcLengthMeasure LongitudinalStartPosition = null;
		public IfcLengthMeasure LongitudinalEndPosition = null;
		public IfcLengthMeasure TransversePosition = null;
		public IfcReinforcingBarRoleEnum? ReinforcementRole = null;
		public IfcSectionProperties SectionDefinition = null;
		public List<IfcReinforcementBarProperties> CrossSectionReinforcementDefinitions = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						// A boxed Double is wrapped into a new IfcLengthMeasure, and an existing
						// IfcLengthMeasure is kept as the same reference.
						if (attribute is IfcLengthMeasure)
						{
							LongitudinalStartPosition = attribute as IfcLengthMeasure;
						}
						else
						{
							LongitudinalStartPosition = new IfcLengthMeasure((Double)attribute);
						}
					}
					break;
				case 1:
					if (attribute != null)
					{
						if (attribute is IfcLengthMeasure)
						{
							LongitudinalEndPosition = attribute as IfcLengthMeasure;
						}
						else
						{
							LongitudinalEndPosition = new IfcLengthMeasure((Double)attribute);
						}
					}
					break;
				case 2:
					if (attribute != null)
					{
						if (attribute is IfcLengthMeasure)
						{
							TransversePosition = attribute as IfcLengthMeasure;
						}
						else
						{
							TransversePosition = new IfcLengthMeasure((Double)attribute);
						}
					}
					break;
				case 3:
					if (attribute != null)
					{
						// Null clears the role to null; any non-null value must spell an
						// IfcReinforcingBarRoleEnum member exactly.
						ReinforcementRole = ((IfcReinforcingBarRoleEnum)Enum.Parse(typeof(IfcReinforcingBarRoleEnum), attribute.ToString()));
					}
					else
					{
						ReinforcementRole = null;
					}
					break;
				case 4:
					if (attribute != null)
					{
						SectionDefinition = (IfcSectionProperties)attribute;
					}
					break;
				case 5:
					if (attribute != null)
					{
						// The attribute must be a List<Object>, because each element is cast to
						// IfcReinforcementBarProperties inside the foreach. A list of two
						// bar-property objects gives a new typed list of count 2 in the same
						// order, replacing any list from an earlier call.
						var SetArg = attribute as List<Object>;
						CrossSectionReinforcementDefinitions = new List<IfcReinforcementBarProperties>();
						foreach (IfcReinforcementBarProperties SetValue in SetArg) { CrossSectionReinforcementDefinitions.Add(SetValue); }
					}
					break;
			}
		}

		/// <summary>
		/// Appends the six fields in Parse index order. The definitions list is added as one entry,
		/// or as null if index 5 was never parsed.
		/// </summary>
		public override List<Object> GetAttributes()
		{
			List<Object> EntityAttributes = base.GetAttributes();
			EntityAttributes.Add(LongitudinalStartPosition);
			EntityAttributes.Add(LongitudinalEndPosition);
			EntityAttributes.Add(TransversePosition);
			EntityAttributes.Add(ReinforcementRole);
			EntityAttributes.Add(SectionDefinition);
			EntityAttributes.Add(CrossSectionReinforcementDefinitions);
			return EntityAttributes;
		}

	}

	/// <summary>
	/// Geometric item made of a composite spine curve plus typed lists of profiles and 3D
	/// placements, filled from indices 0–2.
	/// </summary>
	public class IfcSectionedSpine : IfcGeometricRepresentationItem
	{
		public IfcSectionedSpine() { }

		public IfcCompositeCurve SpineCurve = null;
		public List<IfcProfileDef> CrossSections = null;
		public List<IfcAxis2Placement3D> CrossSectionPositions = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						SpineCurve = (IfcCompositeCurve)attribute;
					}
					break;
				case 1:
					if (attribute != null)
					{
						// Each call builds a fresh typed list from the List<Object> argument,
						// casting every element to IfcProfileDef.
						var SetArg = attribute as List<Object>;
						CrossSections = new List<IfcProfileDef>();
						foreach (IfcProfileDef SetValue in SetArg) { CrossSections.Add(SetValue); }
					}
					break;
				case 2:
					if (attribute != null)
					{
						// Same copy pattern for the placements: elements are cast to
						// IfcAxis2Placement3D, and the previous list is replaced rather than
						// extended.
						var SetArg = attribute as List<Object>;
						CrossSectionPositions = new List<IfcAxis2Placement3D>();
						foreach (IfcAxis2Placement3D SetValue in SetArg) { CrossSectionPositions.Add(SetValue); }
					}
					break;
			}
		}

		public override List<Object> GetAttributes()
		{
			List<Object> EntityAttributes = base.GetAttributes();
			EntityAttributes.Add(SpineCurve);
			EntityAttributes.Add(CrossSections);
			EntityAttributes.Add(CrossSectionPositions);
			return EntityAttributes;
		}

	}

	/// <summary>
	/// Indices 0–8 go to IfcDistributionControlElementType, and index 9 sets the nullable
	/// PredefinedType.
	/// </summary>
	public class IfcSensorType : IfcDistributionControlElementType
	{
		public IfcSensorType() { }

		public IfcSensorTypeEnum? PredefinedType = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //GlobalId
				case 1: base.Parse(attribute, atbIndex); break; //OwnerHistory
				case 2: base.Parse(attribute, atbIndex); break; //Name
				case 3: base.Parse(attribute, atbIndex); break; //Description
				case 4: base.Parse(attribute, atbIndex); break; //ApplicableOccurrence
				case 5: base.Parse(attribute, atbIndex); break; //HasPropertySets
				case 6: base.Parse(attribute, atbIndex); break; //RepresentationMaps
				case 7: base.Parse(attribute, atbIndex); break; //Tag
				case 8: base.Parse(attribute, atbIndex); break; //ElementType
				case 9:
					if (attribute != null)
					{
						// A null attribute resets PredefinedType to null; otherwise the string
						// form must name an IfcSensorTypeEnum member.
						PredefinedType = ((IfcSensorTypeEnum)Enum.Parse(typeof(IfcSensorTypeEnum), attribute.ToString()));
					}
					else
					{
						PredefinedType = null;
					}
					break;
			}
		}

		public override List<Object> GetAttributes()
		{
			List<Object> attributes = base.GetAttributes();
			attributes.Add(PredefinedType);
			return attributes;
		}

	}

	/// <summary>
	/// Control entity that adds a service-life type at index 5 and a duration at index 6 after the
	/// five IfcControl attributes.
	/// </summary>
	public class IfcServiceLife : IfcControl
	{
		public IfcServiceLife() { }

		public IfcServiceLifeTypeEnum? ServiceLifeType = null;
		public IfcTimeMeasure ServiceLifeDuration = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //GlobalId
				case 1: base.Parse(attribute, atbIndex); break; //OwnerHistory
				case 2: base.Parse(attribute, atbIndex); break; //Name
				case 3: base.Parse(attribute, atbIndex); break; //Description
				case 4: base.Parse(attribute, atbIndex); break; //ObjectType
				case 5:
					if (attribute != null)
					{
						ServiceLifeType = ((IfcServiceLifeTypeEnum)Enum.Parse(typeof(IfcServiceLifeTypeEnum), attribute.ToString()));
					}
					else
					{
						ServiceLifeType = null;
					}
					break;
				case 6:
					if (attribute != null)
					{
						// The duration is reused if already an IfcTimeMeasure, or else it is
						// unboxed as Double and wrapped.
						if (attribute is IfcTimeMeasure)
						{
							ServiceLifeDuration = attribute as IfcTimeMeasure;
						}
						else
						{
							ServiceLifeDuration = new IfcTimeMeasure((Double)attribute);
						}
					}
					break;
			}
		}

		public override List<Object> GetAttributes()
		{
			List<Object> attributes = base.GetAttributes();
			attributes.Add(ServiceLifeType);
			attributes.Add(ServiceLifeDuration);
			return attributes;
		}

	}

	/// <summary>
	/// Property-set entity with four own attributes at indices 4–7 after the four delegated to
	/// IfcPropertySetDefinition.
	/// </summary>
	public class IfcServiceLifeFactor : IfcPropertySetDefinition
	{
		public IfcServiceLifeFactor() { }

		public IfcServiceLifeFactorTypeEnum? PredefinedType = null;
		public IfcMeasureValue UpperValue = null;
		public IfcMeasureValue MostUsedValue = null;
		public IfcMeasureValue LowerValue = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //GlobalId
				case 1: base.Parse(attribute, atbIndex); break; //OwnerHistory
				case 2: base.Parse(attribute, atbIndex); break; //Name
				case 3: base.Parse(attribute, atbIndex); break; //Description
				case 4:
					if (attribute != null)
					{
						PredefinedType = ((IfcServiceLifeFactorTypeEnum)Enum.Parse(typeof(IfcServiceLifeFactorTypeEnum), attribute.ToString()));
					}
					else
					{
						PredefinedType = null;
					}
					break;
				case 5:
					if (attribute != null)
					{
						// The three value fields take only objects that already are
						// IfcMeasureValue; unlike the measure fields elsewhere, no raw number is
						// wrapped here.
						UpperValue = (IfcMeasureValue)attribute;
					}
					break;
				case 6:
					if (attribute != null)
					{
						MostUsedValue = (IfcMeasureValue)attribute;
					}
					break;
				case 7:
					if (attribute != null)
					{
						LowerValue = (IfcMeasureValue)attribute;
					}
					break;
			}
		}

		public override List<Object> GetAttributes()
		{
			List<Object> attributes = base.GetAttributes();
			attributes.Add(PredefinedType);
			attributes.Add(UpperValue);
			attributes.Add(MostUsedValue);
			attributes.Add(LowerValue);
			return attributes;
		}

	}

	/// <summary>
	/// Links a group of shape models to one product definition shape. While it parses, it records
	/// itself in those objects' inverse lists, so related objects learn about the aspect without a
	/// separate pass.
	/// </summary>
	public class IfcShapeAspect : IfcSuper
	{
		public IfcShapeAspect() { }

		/// <summary>
		/// Stays null until index 0 is parsed with a non-null list.
		/// </summary>
		public List<IfcShapeModel> ShapeRepresentations = null;
		public IfcLabel Name = null;
		public IfcText Description = null;
		public Boolean? ProductDefinitional = null;
		public IfcProductDefinitionShape PartOfProductDefinitionShape = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0:{
                    if (attribute != null)
                    {
                        // The attribute must be a List<Object> whose elements are IfcShapeModel or
                        // null, since each element is cast by the foreach.
                        var ats = attribute as List<Object>;
                        ShapeRepresentations = new List<IfcShapeModel>();
                        foreach (IfcShapeModel at in ats)
                        {
                            ShapeRepresentations.Add(at);
                            // The shared IfcDocument.ConcListLock is taken around each
                            // back-reference write, so concurrent Parse calls on other entities
                            // cannot add to the same OfShapeAspect list at once.
                            lock (IfcDocument.ConcListLock)
                            {
                                // Null elements are kept in ShapeRepresentations but get no
                                // back-reference. Parsing index 0 twice adds this aspect to each
                                // model's OfShapeAspect again, because the add does not check for
                                // an existing entry.
                                if (at != null)
                                {
                                    at.OfShapeAspect.Add(this);
                                }
                            }
                        }
					}
					break;
                }
				case 1:
					if (attribute != null)
					{
						if (attribute is IfcLabel)
						{
							Name = attribute as IfcLabel;
						}
						else
						{
							// A raw value is cast to string and wrapped, so a non-string,
							// non-IfcLabel object throws InvalidCastException.
							Name = new IfcLabel((string)attribute);
						}
					}
					break;
				case 2:
					if (attribute != null)
					{
						if (attribute is IfcText)
						{
							Description = attribute as IfcText;
						}
						else
						{
							Description = new IfcText((string)attribute);
						}
					}
					break;
				case 3:
					if (attribute != null)
					{
						// The unboxing cast needs a boxed bool; a null attribute skips the
						// assignment and leaves the field null.
						ProductDefinitional = (Boolean?)attribute;
					}
					break;
				case 4:{
					if (attribute != null)
					{
						// The field is assigned before the lock is taken; only the add to
						// HasShapeAspects, the inverse list on the product definition shape, runs
						// under the shared lock.
						PartOfProductDefinitionShape = (IfcProductDefinitionShape)attribute;
						lock (IfcDocument.ConcListLock)
						{
							if (attribute is IfcProductDefinitionShape)
							{
								((IfcProductDefinitionShape)attribute).HasShapeAspects.Add(this);
							}
						}
					}
					break;
                }
			}
		}

		/// <summary>
		/// Emits the five fields in the same order as Parse indices 0–4.
		/// </summary>
		public override List<Object> GetAttributes()
		{
			List<Object> EntityAttributes = base.GetAttributes();
			EntityAttributes.Add(ShapeRepresentations);
			EntityAttributes.Add(Name);
			EntityAttributes.Add(Description);
			EntityAttributes.Add(ProductDefinitional);
			EntityAttributes.Add(PartOfProductDefinitionShape);
			return EntityAttributes;
		}

	}

	/// <summary>
	/// Abstract base for shape representations that owns the inverse OfShapeAspect list; its four
	/// attributes are all parsed by IfcRepresentation.
	/// </summary>
	public abstract class IfcShapeModel : IfcRepresentation
	{
		public IfcShapeModel() { }

		/// <summary>
		/// Created empty rather than null, so IfcShapeAspect can add to it without a null check.
		/// </summary>
		public List<IfcShapeAspect> OfShapeAspect = new List<IfcShapeAspect>();






		/// <summary>
		/// Passes indices 0–3 to IfcRepresentation and ignores any other index.
		/// </summary>
		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //ContextOfItems
				case 1: base.Parse(attribute, atbIndex); break; //RepresentationIdentifier
				case 2: base.Parse(attribute, atbIndex); break; //RepresentationType
				case 3: base.Parse(attribute, atbIndex); break; //Items
			}
		}

		public override List<Object> GetAttributes()
		{
			return base.GetAttributes();
		}

	}

	/// <summary>
	/// Concrete shape model with no fields of its own; Parse and GetAttributes only pass through to
	/// IfcShapeModel.
	/// </summary>
	public class IfcShapeRepresentation : IfcShapeModel
	{
		public IfcShapeRepresentation() { }




		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //ContextOfItems
				case 1: base.Parse(attribute, atbIndex); break; //RepresentationIdentifier
				case 2: base.Parse(attribute, atbIndex); break; //RepresentationType
				case 3: base.Parse(attribute, atbIndex); break; //Items
			}
		}

		public override List<Object> GetAttributes()
		{
			return base.GetAttributes();
		}

	}

	/// <summary>
	/// Surface model whose sole attribute is a list of shells.
	/// </summary>
	public class IfcShellBasedSurfaceModel : IfcGeometricRepresentationItem
	{
		public IfcShellBasedSurfaceModel() { }

		public List<IfcShell> SbsmBoundary = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			// Only index 0 with a non-null value is handled, and base.Parse is never called, while
			// GetAttributes still starts from the base class list.
			if (atbIndex == 0 && attribute != null)
			{
				var SetArg = attribute as List<Object>;
				SbsmBoundary = new List<IfcShell>();
				// Elements are cast to IfcShell one by one into a new list that replaces any
				// earlier one.
				foreach (IfcShell SetValue in SetArg) { SbsmBoundary.Add(SetValue); }
			}
		}

		public override List<Object> GetAttributes()
		{
			List<Object> attributes = base.GetAttributes();
			attributes.Add(SbsmBoundary);
			return attributes;
		}

	}

	/// <summary>
	/// Abstract property base that forwards Name and Description to IfcProperty and adds no fields.
	/// </summary>
	public abstract class IfcSimpleProperty : IfcProperty
	{
		public IfcSimpleProperty() { }




		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //Name
				case 1: base.Parse(attribute, atbIndex); break; //Description
			}
		}

		public override List<Object> GetAttributes()
		{
			return base.GetAttributes();
		}

	}

	/// <summary>
	/// Spatial element with nine delegated attributes, then reference latitude, longitude,
	/// elevation, land title number and address at indices 9–13.
	/// </summary>
	public class IfcSite : IfcSpatialStructureElement
	{
		public IfcSite() { }

		public IfcCompoundPlaneAngleMeasure RefLatitude = null;
		public IfcCompoundPlaneAngleMeasure RefLongitude = null;
		public IfcLengthMeasure RefElevation = null;
		public IfcLabel LandTitleNumber = null;
		public IfcPostalAddress SiteAddress = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //GlobalId
				case 1: base.Parse(attribute, atbIndex); break; //OwnerHistory
				case 2: base.Parse(attribute, atbIndex); break; //Name
				case 3: base.Parse(attribute, atbIndex); break; //Description
				case 4: base.Parse(attribute, atbIndex); break; //ObjectType
				case 5: base.Parse(attribute, atbIndex); break; //ObjectPlacement
				case 6: base.Parse(attribute, atbIndex); break; //Representation
				case 7: base.Parse(attribute, atbIndex); break; //LongName
				case 8: base.Parse(attribute, atbIndex); break; //CompositionType
				case 9:
					if (attribute != null)
					{
						if (attribute is IfcCompoundPlaneAngleMeasure)
						{
							RefLatitude = attribute as IfcCompoundPlaneAngleMeasure;
						}
						else
						{
							// A raw compound angle arrives as a List<Object>, and each element
							// goes through Convert.ToInt64, which accepts any boxed numeric type.
							// For example, [52, 31, 12] gives Int64 values 52, 31 and 12; a Double
							// element is rounded to the nearest integer, with halves going to the
							// even value.
							var SetArg = new List<Int64>();
							foreach (var o in attribute as List<Object>)
							{
								SetArg.Add(Convert.ToInt64(o));
							}
							RefLatitude = new IfcCompoundPlaneAngleMeasure(SetArg);
						}
					}
					break;
				case 10:
					if (attribute != null)
					{
						if (attribute is IfcCompoundPlaneAngleMeasure)
						{
							RefLongitude = attribute as IfcCompoundPlaneAngleMeasure;
						}
						else
						{
							var SetArg = new List<Int64>();
							foreach (var o in attribute as List<Object>)
							{
								SetArg.Add(Convert.ToInt64(o));
							}
							RefLongitude = new IfcCompoundPlaneAngleMeasure(SetArg);
						}
					}
					break;
				case 11:
					if (attribute != null)
					{
						if (attribute is IfcLengthMeasure)
						{
							RefElevation = attribute as IfcLengthMeasure;
						}
						else
						{
							// Elevation follows the wrap-or-reuse rule for IfcLengthMeasure, so
							// the raw value must be a boxed Double.
							RefElevation = new IfcLengthMeasure((Double)attribute);
						}
					}
					break;
				case 12:
					if (attribute != null)
					{
						if (attribute is IfcLabel)
						{
							LandTitleNumber = attribute as IfcLabel;
						}
						else
						{
							LandTitleNumber = new IfcLabel((string)attribute);
						}
					}
					break;
				case 13:
					if (attribute != null)
					{
						// The address must already be an IfcPostalAddress; the cast throws for
						// anything else.
						SiteAddress = (IfcPostalAddress)attribute;
					}
					break;
			}
		}

		/// <summary>
		/// Appends the five site fields after the base list, in Parse order 9–13.
		/// </summary>
		public override List<Object> GetAttributes()
		{
			List<Object> attributes = base.GetAttributes();
			attributes.Add(RefLatitude);
			attributes.Add(RefLongitude);
			attributes.Add(RefElevation);
			attributes.Add(LandTitleNumber);
			attributes.Add(SiteAddress);
			return attributes;
		}

	}

	/// <summary>
	/// Building element with eight delegated attributes and an optional IfcSlabTypeEnum at index 8.
	/// </summary>
	public class IfcSlab : IfcBuildingElement
	{
		public IfcSlab() { }

		public IfcSlabTypeEnum? PredefinedType = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //GlobalId
				case 1: base.Parse(attribute, atbIndex); break; //OwnerHistory
				case 2: base.Parse(attribute, atbIndex); break; //Name
				case 3: base.Parse(attribute, atbIndex); break; //Description
				case 4: base.Parse(attribute, atbIndex); break; //ObjectType
				case 5: base.Parse(attribute, atbIndex); break; //ObjectPlacement
				case 6: base.Parse(attribute, atbIndex); break; //Representation
				case 7: base.Parse(attribute, atbIndex); break; //Tag
				case 8:
					if (attribute != null)
					{
						// Null clears PredefinedType; a name that is not an IfcSlabTypeEnum member
						// makes Enum.Parse throw ArgumentException.
						PredefinedType = ((IfcSlabTypeEnum)Enum.Parse(typeof(IfcSlabTypeEnum), attribute.ToString()));
					}
					else
					{
						PredefinedType = null;
					}
					break;
			}
		}

		public override List<Object> GetAttributes()
		{
			List<Object> attributes = base.GetAttributes();
			attributes.Add(PredefinedType);
			return attributes;
		}

	}

	/// <summary>
	/// Type-level counterpart of the slab entity, with the same enum but at index 9, after nine
	/// delegated IfcBuildingElementType attributes.
	/// </summary>
	public class IfcSlabType : IfcBuildingElementType
	{
		public IfcSlabType() { }

		public IfcSlabTypeEnum? PredefinedType = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //GlobalId
				case 1: base.Parse(attribute, atbIndex); break; //OwnerHistory
				case 2: base.Parse(attribute, atbIndex); break; //Name
				case 3: base.Parse(attribute, atbIndex); break; //Description
				case 4: base.Parse(attribute, atbIndex); break; //ApplicableOccurrence
				case 5: base.Parse(attribute, atbIndex); break; //HasPropertySets
				case 6: base.Parse(attribute, atbIndex); break; //RepresentationMaps
				case 7: base.Parse(attribute, atbIndex); break; //Tag
				case 8: base.Parse(attribute, atbIndex); break; //ElementType
				case 9:
					if (attribute != null)
					{
						PredefinedType = ((IfcSlabTypeEnum)Enum.Parse(typeof(IfcSlabTypeEnum), attribute.ToString()));
					}
					else
					{
						PredefinedType = null;
					}
					break;
			}
		}

		public override List<Object> GetAttributes()
		{
			List<Object> attributes = base.GetAttributes();
			attributes.Add(PredefinedType);
			return attributes;
		}

	}

	/// <summary>
	/// Connection condition that adds three optional slippage lengths after the Name attribute
	/// handled by the base class.
	/// </summary>
	public class IfcSlippageConnectionCondition : IfcStructuralConnectionCondition
	{
		public IfcSlippageConnectionCondition() { }

		public IfcLengthMeasure SlippageX = null;
		public IfcLengthMeasure SlippageY = null;
		public IfcLengthMeasure SlippageZ = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //Name
				case 1:
					if (attribute != null)
					{
						// Each axis follows the same rule: an IfcLengthMeasure is kept, and a
						// boxed Double such as 0.002 is wrapped.
						if (attribute is IfcLengthMeasure)
						{
							SlippageX = attribute as IfcLengthMeasure;
						}
						else
						{
							SlippageX = new IfcLengthMeasure((Double)attribute);
						}
					}
					break;
				case 2:
					if (attribute != null)
					{
						if (attribute is IfcLengthMeasure)
						{
							SlippageY = attribute as IfcLengthMeasure;
						}
						else
						{
							SlippageY = new IfcLengthMeasure((Double)attribute);
						}
					}
					break;
				case 3:
					if (attribute != null)
					{
						if (attribute is IfcLengthMeasure)
						{
							SlippageZ = attribute as IfcLengthMeasure;
						}
						else
						{
							SlippageZ = new IfcLengthMeasure((Double)attribute);
						}
					}
					break;
			}
		}

		public override List<Object> GetAttributes()
		{
			List<Object> attributes = base.GetAttributes();
			attributes.Add(SlippageX);
			attributes.Add(SlippageY);
			attributes.Add(SlippageZ);
			return attributes;
		}

	}

	/// <summary>
	/// Abstract solid base that also implements IfcBooleanOperand, so any subclass can stand as an
	/// operand typed by that interface.
	/// </summary>
	public abstract class IfcSolidModel : IfcGeometricRepresentationItem, IfcBooleanOperand
	{
		public IfcSolidModel() { }




		/// <summary>
		/// The body is empty, so no index reaches base.Parse from here, and a subclass must handle
		/// every attribute itself.
		/// </summary>
		public override void Parse(Object attribute, Int32 atbIndex)
		{
		}

		public override List<Object> GetAttributes()
		{
			return base.GetAttributes();
		}

	}

	/// <summary>
	/// Property set with an attenuation flag, a sound scale and a list of sound values at indices
	/// 4–6.
	/// </summary>
	public class IfcSoundProperties : IfcPropertySetDefinition
	{
		public IfcSoundProperties() { }

		public IfcBoolean IsAttenuating = null;
		public IfcSoundScaleEnum? SoundScale = null;
		public List<IfcSoundValue> SoundValues = null;






		public override void Parse(Object attribute, Int32 atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break; //GlobalId
				case 1: base.Parse(attribute, atbIndex); break; //OwnerHistory
				case 2: base.Parse(attribute, atbIndex); break; //Name
				case 3: base.Parse(attribute, atbIndex); break; //Description
				case 4:
					if (attribute != null)
					{
						if (attribute is IfcBoolean)
						{
							IsAttenuating = attribute as IfcBoolean;
						}
						else
						{
							// A raw value must be a boxed bool to pass the unboxing cast before it
							// is wrapped in IfcBoolean.
							IsAttenuating = new IfcBoolean((Boolean)attribute);
						}
					}
					break;
				case 5:
					if (attribute != null)
					{
						SoundScale = ((IfcSoundScaleEnum)Enum.Parse(typeof(IfcSoundScaleEnum), attribute.ToString()));
					}
					else
					{
						SoundScale = null;
					}
					break;
				case 6:
					if (attribute != null)
					{
						// Elements are cast to IfcSoundValue into a fresh list; the argument must
						// be a List<Object>.
						var SetArg = attribute as List<Object>;
						SoundValues = new List<IfcSoundValue>();
						foreach (IfcSoundValue SetValue in SetArg) { SoundValues.Add(SetValue); }
					}
					break;
			}
		}

		/// <summary>
		/// Appends the flag, the scale and the list in Parse index order; fields never parsed
		/// appear as null entries.
		/// </summary>
		public override List<Object> GetAttributes()
		{
			List<Object> attributes = base.GetAttributes();
			attributes.Add(IsAttenuating);
			attributes.Add(SoundScale);
			attributes.Add(SoundValues);
			return attributes;
		}

	}
}
