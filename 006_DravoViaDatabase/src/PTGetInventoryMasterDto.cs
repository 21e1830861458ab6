namespace DravoVia.Database
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTGetInventoryMasterDto
	{
		private long _typeId;
		private string _inventoryType;
		private long _plantId;
		private string _plantName;
		private long? _vendorId;
		private string _vendor;
		private string _name;
		private long _uomId;
		private string _uom;
		private double _costPerUnit;
		private string _size;
		private double _length;
		private double _weight;
		private string _grade;
		private string _finish;
		private string _nextStep;
		private string _stock;
		private string _critical;
		private bool? _bend;
		private bool _isPieceMark;
		private string _description;
		private string _shape;
		private long? _shapeId;
		private string _angle;
		private int? _onHand;
		private string _a;
		private string _b;
		private string _c;
		private string _d;
		private string _e;
		private string _f;
		private string _g;
		private string _h;
		private string _j;
		private string _k;
		private string _o;
		private string _r;
		private bool _nonBOM;
		private string _userAccountClassifier;
		private string _comment;
		private string _checkedBy;
		private long? _checkedById;
		private string _dateReleased;
		private string _revNo;
		private string _revDate;
		private string _pinSize;
		private long? _pinSizeId;
		private string _userCField1;
		private string _userCField2;
		private string _userCField3;
		private string _userCField4;
		private string _userCField5;
		private string _userCField6;
		private string _userCField7;
		private string _userCField8;
		private string _userCField9;
		private string _userCField10;
		private int? _userIField1;
		private int? _userIField2;
		private int? _userIField3;
		private int? _userIField4;
		private int? _userIField5;
		private double? _userDblField1;
		private double? _userDblField2;
		private double? _userDblField3;
		private double? _userDblField4;
		private double? _userDblField5;
		private bool? _userBitField1;
		private bool? _userBitField2;
		private bool? _userBitField3;
		private bool? _userBitField4;
		private bool? _userBitField5;
		private global::System.Guid? _guid;
		private global::System.Guid? _staticDataValueGUID;
		private global::System.Guid? _fabricatorGUID;
		private global::System.Guid? _uomguid;
		private bool _hasAudits;
		private bool _active;
		private string _lastModifierUser;
		private string _creatorUser;
		private global::System.DateTimeOffset _creationTime;
		private long? _creatorUserId;
		private string _creatorUserName;
		private global::System.DateTimeOffset? _lastModificationTime;
		private long? _lastModifierUserId;
		private string _lastModifierUserName;
		private long? _deleterUserId;
		private string _deleterUserName;
		private global::System.DateTimeOffset? _deletionTime;
		private long _createEditUserId;
		private string _programArea;
		private global::System.Collections.Generic.ICollection<string> _errors;
		private bool _isPTSqlError;
		private int _tenantId;
		private bool _isDeleted;
		private long _userId;
		private long _lastChanged;
		private long _id;

		[Newtonsoft.Json.JsonProperty("typeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long TypeId
		{
			get
			{
				return _typeId;
			}

			set
			{
				_typeId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("inventoryType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string InventoryType
		{
			get
			{
				return _inventoryType;
			}

			set
			{
				_inventoryType = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long PlantId
		{
			get
			{
				return _plantId;
			}

			set
			{
				_plantId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("plantName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PlantName
		{
			get
			{
				return _plantName;
			}

			set
			{
				_plantName = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("vendorId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? VendorId
		{
			get
			{
				return _vendorId;
			}

			set
			{
				_vendorId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("vendor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Vendor
		{
			get
			{
				return _vendor;
			}

			set
			{
				_vendor = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Name
		{
			get
			{
				return _name;
			}

			set
			{
				_name = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("uomId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long UomId
		{
			get
			{
				return _uomId;
			}

			set
			{
				_uomId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("uom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Uom
		{
			get
			{
				return _uom;
			}

			set
			{
				_uom = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("costPerUnit", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double CostPerUnit
		{
			get
			{
				return _costPerUnit;
			}

			set
			{
				_costPerUnit = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("size", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Size
		{
			get
			{
				return _size;
			}

			set
			{
				_size = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("length", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Length
		{
			get
			{
				return _length;
			}

			set
			{
				_length = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("weight", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Weight
		{
			get
			{
				return _weight;
			}

			set
			{
				_weight = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("grade", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Grade
		{
			get
			{
				return _grade;
			}

			set
			{
				_grade = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("finish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Finish
		{
			get
			{
				return _finish;
			}

			set
			{
				_finish = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("nextStep", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NextStep
		{
			get
			{
				return _nextStep;
			}

			set
			{
				_nextStep = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("stock", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Stock
		{
			get
			{
				return _stock;
			}

			set
			{
				_stock = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("critical", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Critical
		{
			get
			{
				return _critical;
			}

			set
			{
				_critical = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("bend", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? Bend
		{
			get
			{
				return _bend;
			}

			set
			{
				_bend = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("isPieceMark", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsPieceMark
		{
			get
			{
				return _isPieceMark;
			}

			set
			{
				_isPieceMark = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Description
		{
			get
			{
				return _description;
			}

			set
			{
				_description = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("shape", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Shape
		{
			get
			{
				return _shape;
			}

			set
			{
				_shape = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("shapeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ShapeId
		{
			get
			{
				return _shapeId;
			}

			set
			{
				_shapeId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("angle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Angle
		{
			get
			{
				return _angle;
			}

			set
			{
				_angle = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("onHand", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? OnHand
		{
			get
			{
				return _onHand;
			}

			set
			{
				_onHand = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("a", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string A
		{
			get
			{
				return _a;
			}

			set
			{
				_a = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("b", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string B
		{
			get
			{
				return _b;
			}

			set
			{
				_b = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("c", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string C
		{
			get
			{
				return _c;
			}

			set
			{
				_c = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("d", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string D
		{
			get
			{
				return _d;
			}

			set
			{
				_d = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("e", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string E
		{
			get
			{
				return _e;
			}

			set
			{
				_e = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("f", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string F
		{
			get
			{
				return _f;
			}

			set
			{
				_f = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("g", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string G
		{
			get
			{
				return _g;
			}

			set
			{
				_g = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("h", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string H
		{
			get
			{
				return _h;
			}

			set
			{
				_h = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("j", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string J
		{
			get
			{
				return _j;
			}

			set
			{
				_j = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("k", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string K
		{
			get
			{
				return _k;
			}

			set
			{
				_k = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("o", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string O
		{
			get
			{
				return _o;
			}

			set
			{
				_o = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("r", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string R
		{
			get
			{
				return _r;
			}

			set
			{
				_r = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("nonBOM", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool NonBOM
		{
			get
			{
				return _nonBOM;
			}

			set
			{
				_nonBOM = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userAccountClassifier", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserAccountClassifier
		{
			get
			{
				return _userAccountClassifier;
			}

			set
			{
				_userAccountClassifier = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Comment
		{
			get
			{
				return _comment;
			}

			set
			{
				_comment = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("checkedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CheckedBy
		{
			get
			{
				return _checkedBy;
			}

			set
			{
				_checkedBy = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("checkedById", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? CheckedById
		{
			get
			{
				return _checkedById;
			}

			set
			{
				_checkedById = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("dateReleased", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string DateReleased
		{
			get
			{
				return _dateReleased;
			}

			set
			{
				_dateReleased = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("revNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RevNo
		{
			get
			{
				return _revNo;
			}

			set
			{
				_revNo = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("revDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RevDate
		{
			get
			{
				return _revDate;
			}

			set
			{
				_revDate = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("pinSize", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PinSize
		{
			get
			{
				return _pinSize;
			}

			set
			{
				_pinSize = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("pinSizeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? PinSizeId
		{
			get
			{
				return _pinSizeId;
			}

			set
			{
				_pinSizeId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField1
		{
			get
			{
				return _userCField1;
			}

			set
			{
				_userCField1 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField2
		{
			get
			{
				return _userCField2;
			}

			set
			{
				_userCField2 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField3
		{
			get
			{
				return _userCField3;
			}

			set
			{
				_userCField3 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField4
		{
			get
			{
				return _userCField4;
			}

			set
			{
				_userCField4 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField5
		{
			get
			{
				return _userCField5;
			}

			set
			{
				_userCField5 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField6
		{
			get
			{
				return _userCField6;
			}

			set
			{
				_userCField6 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField7
		{
			get
			{
				return _userCField7;
			}

			set
			{
				_userCField7 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField8
		{
			get
			{
				return _userCField8;
			}

			set
			{
				_userCField8 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField9
		{
			get
			{
				return _userCField9;
			}

			set
			{
				_userCField9 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userCField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField10
		{
			get
			{
				return _userCField10;
			}

			set
			{
				_userCField10 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField1
		{
			get
			{
				return _userIField1;
			}

			set
			{
				_userIField1 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField2
		{
			get
			{
				return _userIField2;
			}

			set
			{
				_userIField2 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField3
		{
			get
			{
				return _userIField3;
			}

			set
			{
				_userIField3 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userIField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField4
		{
			get
			{
				return _userIField4;
			}

			set
			{
				_userIField4 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userIField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField5
		{
			get
			{
				return _userIField5;
			}

			set
			{
				_userIField5 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField1
		{
			get
			{
				return _userDblField1;
			}

			set
			{
				_userDblField1 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField2
		{
			get
			{
				return _userDblField2;
			}

			set
			{
				_userDblField2 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField3
		{
			get
			{
				return _userDblField3;
			}

			set
			{
				_userDblField3 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField4
		{
			get
			{
				return _userDblField4;
			}

			set
			{
				_userDblField4 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField5
		{
			get
			{
				return _userDblField5;
			}

			set
			{
				_userDblField5 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? UserBitField1
		{
			get
			{
				return _userBitField1;
			}

			set
			{
				_userBitField1 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? UserBitField2
		{
			get
			{
				return _userBitField2;
			}

			set
			{
				_userBitField2 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? UserBitField3
		{
			get
			{
				return _userBitField3;
			}

			set
			{
				_userBitField3 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userBitField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? UserBitField4
		{
			get
			{
				return _userBitField4;
			}

			set
			{
				_userBitField4 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userBitField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? UserBitField5
		{
			get
			{
				return _userBitField5;
			}

			set
			{
				_userBitField5 = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("guid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Guid? Guid
		{
			get
			{
				return _guid;
			}

			set
			{
				_guid = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("staticDataValueGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Guid? StaticDataValueGUID
		{
			get
			{
				return _staticDataValueGUID;
			}

			set
			{
				_staticDataValueGUID = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("fabricatorGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Guid? FabricatorGUID
		{
			get
			{
				return _fabricatorGUID;
			}

			set
			{
				_fabricatorGUID = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("uomguid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Guid? Uomguid
		{
			get
			{
				return _uomguid;
			}

			set
			{
				_uomguid = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("hasAudits", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool HasAudits
		{
			get
			{
				return _hasAudits;
			}

			set
			{
				_hasAudits = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("active", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool Active
		{
			get
			{
				return _active;
			}

			set
			{
				_active = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("lastModifierUser", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LastModifierUser
		{
			get
			{
				return _lastModifierUser;
			}

			set
			{
				_lastModifierUser = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("creatorUser", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CreatorUser
		{
			get
			{
				return _creatorUser;
			}

			set
			{
				_creatorUser = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset CreationTime
		{
			get
			{
				return _creationTime;
			}

			set
			{
				_creationTime = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? CreatorUserId
		{
			get
			{
				return _creatorUserId;
			}

			set
			{
				_creatorUserId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("creatorUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CreatorUserName
		{
			get
			{
				return _creatorUserName;
			}

			set
			{
				_creatorUserName = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? LastModificationTime
		{
			get
			{
				return _lastModificationTime;
			}

			set
			{
				_lastModificationTime = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? LastModifierUserId
		{
			get
			{
				return _lastModifierUserId;
			}

			set
			{
				_lastModifierUserId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("lastModifierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LastModifierUserName
		{
			get
			{
				return _lastModifierUserName;
			}

			set
			{
				_lastModifierUserName = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? DeleterUserId
		{
			get
			{
				return _deleterUserId;
			}

			set
			{
				_deleterUserId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("deleterUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string DeleterUserName
		{
			get
			{
				return _deleterUserName;
			}

			set
			{
				_deleterUserName = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? DeletionTime
		{
			get
			{
				return _deletionTime;
			}

			set
			{
				_deletionTime = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("createEditUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long CreateEditUserId
		{
			get
			{
				return _createEditUserId;
			}

			set
			{
				_createEditUserId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ProgramArea
		{
			get
			{
				return _programArea;
			}

			set
			{
				_programArea = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<string> Errors
		{
			get
			{
				return _errors;
			}

			set
			{
				_errors = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsPTSqlError
		{
			get
			{
				return _isPTSqlError;
			}

			set
			{
				_isPTSqlError = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TenantId
		{
			get
			{
				return _tenantId;
			}

			set
			{
				_tenantId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted
		{
			get
			{
				return _isDeleted;
			}

			set
			{
				_isDeleted = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long UserId
		{
			get
			{
				return _userId;
			}

			set
			{
				_userId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long LastChanged
		{
			get
			{
				return _lastChanged;
			}

			set
			{
				_lastChanged = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Id
		{
			get
			{
				return _id;
			}

			set
			{
				_id = value;
			}
		}
	}
}
