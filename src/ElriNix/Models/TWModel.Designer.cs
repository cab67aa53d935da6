namespace ElriNix.Data {
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for TWModel.TWEntities in the schema.
    /// </summary>
    public partial class TWEntities : ObjectContext {
        /// <summary>
        /// Initializes a new TWEntities object using the connection string found in the 'TWEntities' section of the application configuration file.
        /// </summary>
        public TWEntities() : 
                base("name=TWEntities", "TWEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
            System.Console.WriteLine("debug");
        }
        /// <summary>
        /// Initialize a new TWEntities object.
        /// </summary>
        public TWEntities(string connectionString) : 
                base(connectionString, "TWEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        /// <summary>
        /// Initialize a new TWEntities object.
        /// </summary>
        public TWEntities(EntityConnection connection) : 
                base(connection, "TWEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        partial void OnContextCreated();
        #region ObjectSet Properties
        /// <summary>
        /// There are no comments for Jobs in the schema.
        /// </summary>
        public ObjectSet<Job> Jobs {
            get {
                if ((_Jobs == null)) {
                    _Jobs = base.CreateObjectSet<Job>("Jobs");
                }
                return _Jobs;
            }
        }
        private ObjectSet<Job> _Jobs;
        /// <summary>
        /// There are no comments for Recruiters in the schema.
        /// </summary>
        public ObjectSet<Recruiter> Recruiters {
            get {
                if ((_Recruiters == null)) {
                    _Recruiters = base.CreateObjectSet<Recruiter>("Recruiters");
                }
                return _Recruiters;
            }
        }
        private ObjectSet<Recruiter> _Recruiters;
        /// <summary>
        /// There are no comments for Users in the schema.
        /// </summary>
        public ObjectSet<User> Users {
            get {
                if ((_Users == null)) {
                    _Users = base.CreateObjectSet<User>("Users");
                }
                return _Users;
            }
        }
        private ObjectSet<User> _Users;
        /// <summary>
        /// There are no comments for UserJobs in the schema.
        /// </summary>
        public ObjectSet<UserJob> UserJobs {
            get {
                if ((_UserJobs == null)) {
                    _UserJobs = base.CreateObjectSet<UserJob>("UserJobs");
                }
                return _UserJobs;
            }
        }
        private ObjectSet<UserJob> _UserJobs;
        #endregion
        #region AddTo Methods
        /// <summary>
        /// Deprecated Method for adding a new object to the Jobs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToJobs(Job job) {
            base.AddObject("Jobs", job);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Recruiters EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRecruiters(Recruiter recruiter) {
            base.AddObject("Recruiters", recruiter);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Users EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUsers(User user) {
            base.AddObject("Users", user);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the UserJobs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserJobs(UserJob userJob) {
            base.AddObject("UserJobs", userJob);
        }
        #endregion
    }
    /// <summary>
    /// There are no comments for TWModel.Job in the schema.
    /// </summary>
    /// <KeyProperties>
    /// JobId
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="TWModel", Name="Job")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Job : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new Job object.
        /// </summary>
        /// <param name="jobId">Initial value of the JobId property.</param>
        public static Job CreateJob(global::System.Guid jobId) {
            Job job = new Job();
            job.JobId = jobId;
            return job;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property JobId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid JobId {
            get {
                return _JobId;
            }
            set {
                if ((_JobId != value)) {
                    OnJobIdChanging(value);
                    ReportPropertyChanging("JobId");
                    _JobId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("JobId");
                    OnJobIdChanged();
                }
            }
        }
        private global::System.Guid _JobId;
        partial void OnJobIdChanging(global::System.Guid value);
        partial void OnJobIdChanged();
        
        /// <summary>
        /// There are no comments for Property RecruiterId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> RecruiterId {
            get {
                return _RecruiterId;
            }
            set {
                OnRecruiterIdChanging(value);
                ReportPropertyChanging("RecruiterId");
                _RecruiterId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecruiterId");
                OnRecruiterIdChanged();
            }
        }
        private Nullable<global::System.Guid> _RecruiterId;
        partial void OnRecruiterIdChanging(Nullable<global::System.Guid> value);
        partial void OnRecruiterIdChanged();
        
        /// <summary>
        /// There are no comments for Property JobTitle in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JobTitle {
            get {
                return _JobTitle;
            }
            set {
                OnJobTitleChanging(value);
                ReportPropertyChanging("JobTitle");
                _JobTitle = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JobTitle");
                OnJobTitleChanged();
            }
        }
        private global::System.String _JobTitle;
        partial void OnJobTitleChanging(global::System.String value);
        partial void OnJobTitleChanged();
        
        /// <summary>
        /// There are no comments for Property JobShortDesc in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JobShortDesc {
            get {
                return _JobShortDesc;
            }
            set {
                OnJobShortDescChanging(value);
                ReportPropertyChanging("JobShortDesc");
                _JobShortDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JobShortDesc");
                OnJobShortDescChanged();
            }
        }
        private global::System.String _JobShortDesc;
        partial void OnJobShortDescChanging(global::System.String value);
        partial void OnJobShortDescChanged();
        
        /// <summary>
        /// There are no comments for Property JobLongDesc in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JobLongDesc {
            get {
                return _JobLongDesc;
            }
            set {
                OnJobLongDescChanging(value);
                ReportPropertyChanging("JobLongDesc");
                _JobLongDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JobLongDesc");
                OnJobLongDescChanged();
            }
        }
        private global::System.String _JobLongDesc;
        partial void OnJobLongDescChanging(global::System.String value);
        partial void OnJobLongDescChanged();
        
        /// <summary>
        /// There are no comments for Property Tags in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Tags {
            get {
                return _Tags;
            }
            set {
                OnTagsChanging(value);
                ReportPropertyChanging("Tags");
                _Tags = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tags");
                OnTagsChanged();
            }
        }
        private global::System.String _Tags;
        partial void OnTagsChanging(global::System.String value);
        partial void OnTagsChanged();
        
        /// <summary>
        /// There are no comments for Property SalaryRangeLow in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SalaryRangeLow {
            get {
                return _SalaryRangeLow;
            }
            set {
                OnSalaryRangeLowChanging(value);
                ReportPropertyChanging("SalaryRangeLow");
                _SalaryRangeLow = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SalaryRangeLow");
                OnSalaryRangeLowChanged();
            }
        }
        private Nullable<global::System.Int32> _SalaryRangeLow;
        partial void OnSalaryRangeLowChanging(Nullable<global::System.Int32> value);
        partial void OnSalaryRangeLowChanged();
        
        /// <summary>
        /// There are no comments for Property SalaryRangeHigh in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SalaryRangeHigh {
            get {
                return _SalaryRangeHigh;
            }
            set {
                OnSalaryRangeHighChanging(value);
                ReportPropertyChanging("SalaryRangeHigh");
                _SalaryRangeHigh = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SalaryRangeHigh");
                OnSalaryRangeHighChanged();
            }
        }
        private Nullable<global::System.Int32> _SalaryRangeHigh;
        partial void OnSalaryRangeHighChanging(Nullable<global::System.Int32> value);
        partial void OnSalaryRangeHighChanged();
        
        /// <summary>
        /// There are no comments for Property TravelRequired in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> TravelRequired {
            get {
                return _TravelRequired;
            }
            set {
                OnTravelRequiredChanging(value);
                ReportPropertyChanging("TravelRequired");
                _TravelRequired = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TravelRequired");
                OnTravelRequiredChanged();
            }
        }
        private Nullable<global::System.Boolean> _TravelRequired;
        partial void OnTravelRequiredChanging(Nullable<global::System.Boolean> value);
        partial void OnTravelRequiredChanged();
        
        /// <summary>
        /// There are no comments for Property Area in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Area {
            get {
                return _Area;
            }
            set {
                OnAreaChanging(value);
                ReportPropertyChanging("Area");
                _Area = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Area");
                OnAreaChanged();
            }
        }
        private global::System.String _Area;
        partial void OnAreaChanging(global::System.String value);
        partial void OnAreaChanged();
        
        /// <summary>
        /// There are no comments for Property JobPostedOn in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> JobPostedOn {
            get {
                return _JobPostedOn;
            }
            set {
                OnJobPostedOnChanging(value);
                ReportPropertyChanging("JobPostedOn");
                _JobPostedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JobPostedOn");
                OnJobPostedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _JobPostedOn;
        partial void OnJobPostedOnChanging(Nullable<global::System.DateTime> value);
        partial void OnJobPostedOnChanged();
        
        /// <summary>
        /// There are no comments for Property NumberOfPeopleRequired in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NumberOfPeopleRequired {
            get {
                return _NumberOfPeopleRequired;
            }
            set {
                OnNumberOfPeopleRequiredChanging(value);
                ReportPropertyChanging("NumberOfPeopleRequired");
                _NumberOfPeopleRequired = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberOfPeopleRequired");
                OnNumberOfPeopleRequiredChanged();
            }
        }
        private Nullable<global::System.Int32> _NumberOfPeopleRequired;
        partial void OnNumberOfPeopleRequiredChanging(Nullable<global::System.Int32> value);
        partial void OnNumberOfPeopleRequiredChanged();
        #endregion
    }
    /// <summary>
    /// There are no comments for TWModel.Recruiter in the schema.
    /// </summary>
    /// <KeyProperties>
    /// RecruiterId
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="TWModel", Name="Recruiter")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Recruiter : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new Recruiter object.
        /// </summary>
        /// <param name="recruiterId">Initial value of the RecruiterId property.</param>
        public static Recruiter CreateRecruiter(global::System.Guid recruiterId) {
            Recruiter recruiter = new Recruiter();
            recruiter.RecruiterId = recruiterId;
            return recruiter;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property RecruiterId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid RecruiterId {
            get {
                return _RecruiterId;
            }
            set {
                if ((_RecruiterId != value)) {
                    OnRecruiterIdChanging(value);
                    ReportPropertyChanging("RecruiterId");
                    _RecruiterId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RecruiterId");
                    OnRecruiterIdChanged();
                }
            }
        }
        private global::System.Guid _RecruiterId;
        partial void OnRecruiterIdChanging(global::System.Guid value);
        partial void OnRecruiterIdChanged();
        
        /// <summary>
        /// There are no comments for Property FacebookId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> FacebookId {
            get {
                return _FacebookId;
            }
            set {
                OnFacebookIdChanging(value);
                ReportPropertyChanging("FacebookId");
                _FacebookId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FacebookId");
                OnFacebookIdChanged();
            }
        }
        private Nullable<global::System.Int64> _FacebookId;
        partial void OnFacebookIdChanging(Nullable<global::System.Int64> value);
        partial void OnFacebookIdChanged();
        
        /// <summary>
        /// There are no comments for Property RegisterationDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RegisterationDate {
            get {
                return _RegisterationDate;
            }
            set {
                OnRegisterationDateChanging(value);
                ReportPropertyChanging("RegisterationDate");
                _RegisterationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RegisterationDate");
                OnRegisterationDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _RegisterationDate;
        partial void OnRegisterationDateChanging(Nullable<global::System.DateTime> value);
        partial void OnRegisterationDateChanged();
        
        /// <summary>
        /// There are no comments for Property PaymentModel in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PaymentModel {
            get {
                return _PaymentModel;
            }
            set {
                OnPaymentModelChanging(value);
                ReportPropertyChanging("PaymentModel");
                _PaymentModel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PaymentModel");
                OnPaymentModelChanged();
            }
        }
        private Nullable<global::System.Int32> _PaymentModel;
        partial void OnPaymentModelChanging(Nullable<global::System.Int32> value);
        partial void OnPaymentModelChanged();
        #endregion
    }
    /// <summary>
    /// There are no comments for TWModel.User in the schema.
    /// </summary>
    /// <KeyProperties>
    /// UserId
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="TWModel", Name="User")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class User : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new User object.
        /// </summary>
        /// <param name="userId">Initial value of the UserId property.</param>
        public static User CreateUser(global::System.Guid userId) {
            User user = new User();
            user.UserId = userId;
            return user;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property UserId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid UserId {
            get {
                return _UserId;
            }
            set {
                if ((_UserId != value)) {
                    OnUserIdChanging(value);
                    ReportPropertyChanging("UserId");
                    _UserId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                    OnUserIdChanged();
                }
            }
        }
        private global::System.Guid _UserId;
        partial void OnUserIdChanging(global::System.Guid value);
        partial void OnUserIdChanged();
        
        /// <summary>
        /// There are no comments for Property FacebookId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> FacebookId {
            get {
                return _FacebookId;
            }
            set {
                OnFacebookIdChanging(value);
                ReportPropertyChanging("FacebookId");
                _FacebookId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FacebookId");
                OnFacebookIdChanged();
            }
        }
        private Nullable<global::System.Int64> _FacebookId;
        partial void OnFacebookIdChanging(Nullable<global::System.Int64> value);
        partial void OnFacebookIdChanged();
        
        /// <summary>
        /// There are no comments for Property FacebookXML in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FacebookXML {
            get {
                return _FacebookXML;
            }
            set {
                OnFacebookXMLChanging(value);
                ReportPropertyChanging("FacebookXML");
                _FacebookXML = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FacebookXML");
                OnFacebookXMLChanged();
            }
        }
        private global::System.String _FacebookXML;
        partial void OnFacebookXMLChanging(global::System.String value);
        partial void OnFacebookXMLChanged();
        #endregion
    }
    /// <summary>
    /// There are no comments for TWModel.UserJob in the schema.
    /// </summary>
    /// <KeyProperties>
    /// UserJobId
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="TWModel", Name="UserJob")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class UserJob : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new UserJob object.
        /// </summary>
        /// <param name="userJobId">Initial value of the UserJobId property.</param>
        public static UserJob CreateUserJob(global::System.Guid userJobId) {
            UserJob userJob = new UserJob();
            userJob.UserJobId = userJobId;
            return userJob;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property UserJobId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid UserJobId {
            get {
                return _UserJobId;
            }
            set {
                if ((_UserJobId != value)) {
                    OnUserJobIdChanging(value);
                    ReportPropertyChanging("UserJobId");
                    _UserJobId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserJobId");
                    OnUserJobIdChanged();
                }
            }
        }
        private global::System.Guid _UserJobId;
        partial void OnUserJobIdChanging(global::System.Guid value);
        partial void OnUserJobIdChanged();
        
        /// <summary>
        /// There are no comments for Property UserId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UserId {
            get {
                return _UserId;
            }
            set {
                OnUserIdChanging(value);
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
                OnUserIdChanged();
            }
        }
        private Nullable<global::System.Guid> _UserId;
        partial void OnUserIdChanging(Nullable<global::System.Guid> value);
        partial void OnUserIdChanged();
        
        /// <summary>
        /// There are no comments for Property JobId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> JobId {
            get {
                return _JobId;
            }
            set {
                OnJobIdChanging(value);
                ReportPropertyChanging("JobId");
                _JobId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JobId");
                OnJobIdChanged();
            }
        }
        private Nullable<global::System.Guid> _JobId;
        partial void OnJobIdChanging(Nullable<global::System.Guid> value);
        partial void OnJobIdChanged();
        
        /// <summary>
        /// There are no comments for Property DateApplied in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateApplied {
            get {
                return _DateApplied;
            }
            set {
                OnDateAppliedChanging(value);
                ReportPropertyChanging("DateApplied");
                _DateApplied = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateApplied");
                OnDateAppliedChanged();
            }
        }
        private Nullable<global::System.DateTime> _DateApplied;
        partial void OnDateAppliedChanging(Nullable<global::System.DateTime> value);
        partial void OnDateAppliedChanged();
        #endregion
    }
}
