namespace DravoVia.Database
{

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    	public class PTCreateOrEditConcreteTestingPourDetailDto 
    	{
    	    			private long concreteTestingId;

    			/// <summary>The ConcreteTesting Id</summary>
    			[Newtonsoft.Json.JsonProperty("concreteTestingId", Required = Newtonsoft.Json.Required.Always)]
    			public long ConcreteTestingId 
    			{
    				get 
    				{ 
    					return this.concreteTestingId; 
    				}
    				
    				set 
    				{ 
    					this.concreteTestingId = value; 
    				}
    			}
    	    			private long pourId;

    			/// <summary>The Pour Id</summary>
    			[Newtonsoft.Json.JsonProperty("pourId", Required = Newtonsoft.Json.Required.Always)]
    			public long PourId 
    			{
    				get 
    				{ 
    					return this.pourId; 
    				}
    				
    				set 
    				{ 
    					this.pourId = value; 
    				}
    			}
    	    			private System.Nullable<double> averageReleaseStrength;

    			/// <summary>The Average Release Strength</summary>
    			[Newtonsoft.Json.JsonProperty("averageReleaseStrength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<double> AverageReleaseStrength 
    			{
    				get 
    				{ 
    					return this.averageReleaseStrength; 
    				}
    				
    				set 
    				{ 
    					this.averageReleaseStrength = value; 
    				}
    			}
    	    			private System.Nullable<double> averageFinalStrength;

    			/// <summary>The Average Final Strength</summary>
    			[Newtonsoft.Json.JsonProperty("averageFinalStrength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<double> AverageFinalStrength 
    			{
    				get 
    				{ 
    					return this.averageFinalStrength; 
    				}
    				
    				set 
    				{ 
    					this.averageFinalStrength = value; 
    				}
    			}
    	    			private string userCField1;

    			/// <summary>The User C field 1</summary>
    			[Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			[System.ComponentModel.DataAnnotations.StringLength(50)]
    			public string UserCField1 
    			{
    				get 
    				{ 
    					return this.userCField1; 
    				}
    				
    				set 
    				{ 
    					this.userCField1 = value; 
    				}
    			}
    	    			private string userCField2;

    			/// <summary>The User C field 2</summary>
    			[Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			[System.ComponentModel.DataAnnotations.StringLength(50)]
    			public string UserCField2 
    			{
    				get 
    				{ 
    					return this.userCField2; 
    				}
    				
    				set 
    				{ 
    					this.userCField2 = value; 
    				}
    			}
    	    			private string userCField3;

    			/// <summary>The User C field 3</summary>
    			[Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			[System.ComponentModel.DataAnnotations.StringLength(50)]
    			public string UserCField3 
    			{
    				get 
    				{ 
    					return this.userCField3; 
    				}
    				
    				set 
    				{ 
    					this.userCField3 = value; 
    				}
    			}
    	    			private System.Nullable<int> userIField1;

    			/// <summary>The User I field 1</summary>
    			[Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<int> UserIField1 
    			{
    				get 
    				{ 
    					return this.userIField1; 
    				}
    				
    				set 
    				{ 
    					this.userIField1 = value; 
    				}
    			}
    	    			private System.Nullable<int> userIField2;

    			/// <summary>The User I field 2</summary>
    			[Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<int> UserIField2 
    			{
    				get 
    				{ 
    					return this.userIField2; 
    				}
    				
    				set 
    				{ 
    					this.userIField2 = value; 
    				}
    			}
    	    			private System.Nullable<int> userIField3;

    			/// <summary>The User I field 3</summary>
    			[Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<int> UserIField3 
    			{
    				get 
    				{ 
    					return this.userIField3; 
    				}
    				
    				set 
    				{ 
    					this.userIField3 = value; 
    				}
    			}
    	    			private System.Nullable<double> userDblField1;

    			/// <summary>The User Dbl field 1</summary>
    			[Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<double> UserDblField1 
    			{
    				get 
    				{ 
    					return this.userDblField1; 
    				}
    				
    				set 
    				{ 
    					this.userDblField1 = value; 
    				}
    			}
    	    			private System.Nullable<double> userDblField2;

    			/// <summary>The User Dbl field 2</summary>
    			[Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<double> UserDblField2 
    			{
    				get 
    				{ 
    					return this.userDblField2; 
    				}
    				
    				set 
    				{ 
    					this.userDblField2 = value; 
    				}
    			}
    	    			private System.Nullable<double> userDblField3;

    			/// <summary>The User Dbl field 3</summary>
    			[Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<double> UserDblField3 
    			{
    				get 
    				{ 
    					return this.userDblField3; 
    				}
    				
    				set 
    				{ 
    					this.userDblField3 = value; 
    				}
    			}
    	    			private int numReleaseTests;

    			/// <summary>The Num Release Tests</summary>
    			[Newtonsoft.Json.JsonProperty("numReleaseTests", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public int NumReleaseTests 
    			{
    				get 
    				{ 
    					return this.numReleaseTests; 
    				}
    				
    				set 
    				{ 
    					this.numReleaseTests = value; 
    				}
    			}
    	    			private int numFinalTests;

    			/// <summary>The Num Final Tests</summary>
    			[Newtonsoft.Json.JsonProperty("numFinalTests", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public int NumFinalTests 
    			{
    				get 
    				{ 
    					return this.numFinalTests; 
    				}
    				
    				set 
    				{ 
    					this.numFinalTests = value; 
    				}
    			}
    	    			private System.DateTimeOffset creationTime;

    			/// <summary>The creation time of this entity.</summary>
    			[Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.DateTimeOffset CreationTime 
    			{
    				get 
    				{ 
    					return this.creationTime; 
    				}
    				
    				set 
    				{ 
    					this.creationTime = value; 
    				}
    			}
    	    			private System.Nullable<long> creatorUserId;

    			/// <summary>The creator user id of this entity.</summary>
    			[Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<long> CreatorUserId 
    			{
    				get 
    				{ 
    					return this.creatorUserId; 
    				}
    				
    				set 
    				{ 
    					this.creatorUserId = value; 
    				}
    			}
    	    			private string creatorUserName;

    			/// <summary>The creator user name of this entity.</summary>
    			[Newtonsoft.Json.JsonProperty("creatorUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public string CreatorUserName 
    			{
    				get 
    				{ 
    					return this.creatorUserName; 
    				}
    				
    				set 
    				{ 
    					this.creatorUserName = value; 
    				}
    			}
    	    			private System.Nullable<System.DateTimeOffset> lastModificationTime;

    			/// <summary>The last modification time of this entity.</summary>
    			[Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<System.DateTimeOffset> LastModificationTime 
    			{
    				get 
    				{ 
    					return this.lastModificationTime; 
    				}
    				
    				set 
    				{ 
    					this.lastModificationTime = value; 
    				}
    			}
    	    			private System.Nullable<long> lastModifierUserId;

    			/// <summary>The last modifier user id of this entity.</summary>
    			[Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<long> LastModifierUserId 
    			{
    				get 
    				{ 
    					return this.lastModifierUserId; 
    				}
    				
    				set 
    				{ 
    					this.lastModifierUserId = value; 
    				}
    			}
    	    			private string lastModifierUserName;

    			/// <summary>The last modifier user name of this entity.</summary>
    			[Newtonsoft.Json.JsonProperty("lastModifierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public string LastModifierUserName 
    			{
    				get 
    				{ 
    					return this.lastModifierUserName; 
    				}
    				
    				set 
    				{ 
    					this.lastModifierUserName = value; 
    				}
    			}
    	    			private System.Nullable<long> deleterUserId;

    			/// <summary>The deleter user id of this entity.</summary>
    			[Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<long> DeleterUserId 
    			{
    				get 
    				{ 
    					return this.deleterUserId; 
    				}
    				
    				set 
    				{ 
    					this.deleterUserId = value; 
    				}
    			}
    	    			private string deleterUserName;

    			/// <summary>The deleter user name of this entity.</summary>
    			[Newtonsoft.Json.JsonProperty("deleterUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public string DeleterUserName 
    			{
    				get 
    				{ 
    					return this.deleterUserName; 
    				}
    				
    				set 
    				{ 
    					this.deleterUserName = value; 
    				}
    			}
    	    			private System.Nullable<System.DateTimeOffset> deletionTime;

    			/// <summary>The deletion time of this entity.</summary>
    			[Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Nullable<System.DateTimeOffset> DeletionTime 
    			{
    				get 
    				{ 
    					return this.deletionTime; 
    				}
    				
    				set 
    				{ 
    					this.deletionTime = value; 
    				}
    			}
    	    			private long createEditUserId;

    			/// <summary>The CreateEditUser Id</summary>
    			[Newtonsoft.Json.JsonProperty("createEditUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public long CreateEditUserId 
    			{
    				get 
    				{ 
    					return this.createEditUserId; 
    				}
    				
    				set 
    				{ 
    					this.createEditUserId = value; 
    				}
    			}
    	    			private string programArea;

    			/// <summary>The Program Area</summary>
    			[Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public string ProgramArea 
    			{
    				get 
    				{ 
    					return this.programArea; 
    				}
    				
    				set 
    				{ 
    					this.programArea = value; 
    				}
    			}
    	    			private System.Collections.Generic.ICollection<string> errors;

    			/// <summary>Gets the list of Error messages.</summary>
    			[Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public System.Collections.Generic.ICollection<string> Errors 
    			{
    				get 
    				{ 
    					return this.errors; 
    				}
    				
    				set 
    				{ 
    					this.errors = value; 
    				}
    			}
    	    			private bool isPTSqlError;

    			/// <summary>Gets a value indicating whether there was a SQL error with this call.</summary>
    			[Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public bool IsPTSqlError 
    			{
    				get 
    				{ 
    					return this.isPTSqlError; 
    				}
    				
    				set 
    				{ 
    					this.isPTSqlError = value; 
    				}
    			}
    	    			private int tenantId;

    			/// <summary>The TenantId for ensuring database table integrity.</summary>
    			[Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public int TenantId 
    			{
    				get 
    				{ 
    					return this.tenantId; 
    				}
    				
    				set 
    				{ 
    					this.tenantId = value; 
    				}
    			}
    	    			private bool isDeleted;

    			/// <summary>Is this record deleted from user view.</summary>
    			[Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public bool IsDeleted 
    			{
    				get 
    				{ 
    					return this.isDeleted; 
    				}
    				
    				set 
    				{ 
    					this.isDeleted = value; 
    				}
    			}
    	    			private long userId;

    			/// <summary>The user id identifier.</summary>
    			[Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public long UserId 
    			{
    				get 
    				{ 
    					return this.userId; 
    				}
    				
    				set 
    				{ 
    					this.userId = value; 
    				}
    			}
    	    			private long lastChanged;

    			/// <summary>The ui state's last changed time tick.</summary>
    			[Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public long LastChanged 
    			{
    				get 
    				{ 
    					return this.lastChanged; 
    				}
    				
    				set 
    				{ 
    					this.lastChanged = value; 
    				}
    			}
    	    			private long id;

    			/// <summary>Identification property</summary>
    			[Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    			public long Id 
    			{
    				get 
    				{ 
    					return this.id; 
    				}
    				
    				set 
    				{ 
    					this.id = value; 
    				}
    			}
    	}

}
