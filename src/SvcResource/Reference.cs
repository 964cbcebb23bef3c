namespace SvcResource {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.microsoft.com/office/project/server/webservices/Resource/", ConfigurationName="SvcResource.Resource")]
    public interface Resource {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ReadResources", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SvcResource.ResourceDataSet ReadResources(string xmlFilter, bool autoCheckOut);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ReadResourceAvailabilityForGrid", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Data.DataSet ReadResourceAvailabilityForGrid(System.Guid[] resUIDs, System.DateTime startDate, System.DateTime endDate, short timeScale, bool includeProposedBookings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ReadResourceAssignments", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ResourceAssignmentDataSet ReadResourceAssignments(string filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/GetResourceUids", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Guid[] GetResourceUids(int[] resIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/CreateResources", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SvcResource.ResourceDataSet CreateResources(SvcResource.ResourceDataSet rds, bool validateOnly, bool autoCheckIn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/UpdateResources", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SvcResource.ResourceDataSet UpdateResources(SvcResource.ResourceDataSet rds, bool validateOnly, bool autoCheckIn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/DeleteResources", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void DeleteResources(System.Guid[] arrayRes, string deletionComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/CheckOutResources", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void CheckOutResources(System.Guid[] array);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/CheckInResources", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void CheckInResources(System.Guid[] array, bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ReadUserList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SvcResource.ResourceDataSet ReadUserList(SvcResource.ResourceActiveFilter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ReadResourceListByDepartment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SvcResource.ReadResourceListByDepartmentResponse ReadResourceListByDepartment(SvcResource.ReadResourceListByDepartmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/GetCurrentUserUid", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Guid GetCurrentUserUid();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ReadResourceAuthorization", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ResourceAuthorizationDataSet ReadResourceAuthorization(System.Guid resourceUid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ReadResource", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SvcResource.ResourceDataSet ReadResource(System.Guid resourceUid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/SetResourceAuthorization", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void SetResourceAuthorization(ResourceAuthorizationDataSet users);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ActivateResources", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void ActivateResources(System.Guid[] resourceGuids, bool validateOnly);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/DeactivateResources", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void DeactivateResources(System.Guid[] resourceGuids, bool validateOnly);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ReadResourceAvailability", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Data.DataSet ReadResourceAvailability(System.Guid[] resUIDs, System.DateTime startDate, System.DateTime endDate, short timeScale, bool includeProposedBookings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ReadDelegation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UserDelegationDataSet ReadDelegation(System.Guid delegationUid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/ReadDelegations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UserDelegationDataSet ReadDelegations(SvcResource.DelegationFilter filter, System.Guid resUid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/DeleteDelegations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void DeleteDelegations(System.Guid[] delegationsUids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/UpdateDelegations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void UpdateDelegations(UserDelegationDataSet ds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.microsoft.com/office/project/server/webservices/Resource/CreateDelegations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void CreateDelegations(UserDelegationDataSet ds);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/office/project/server/webservices/Resource/")]
    public enum ResourceActiveFilter {
        
        All,
        
        Active,
        
        Inactive,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/office/project/server/webservices/Resource/")]
    public enum DelegationFilter {
        
        ActingAsUser,
        
        ForUser,
        
        All,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadResourceListByDepartment", WrapperNamespace="http://schemas.microsoft.com/office/project/server/webservices/Resource/", IsWrapped=true)]
    public partial class ReadResourceListByDepartmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.microsoft.com/office/project/server/webservices/Resource/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> departmentUid;
        
        public ReadResourceListByDepartmentRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadResourceListByDepartmentResponse", WrapperNamespace="http://schemas.microsoft.com/office/project/server/webservices/Resource/", IsWrapped=true)]
    public partial class ReadResourceListByDepartmentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.microsoft.com/office/project/server/webservices/Resource/", Order=0)]
        public SvcResource.ResourceDataSet ReadResourceListByDepartmentResult;
        
        public ReadResourceListByDepartmentResponse() {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ResourceDataSet : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ResourceDataSet() {
            this.DataSetName = "ResourceDataSet";
            global::System.Data.DataTable table = base.Tables.Add("Resources");
            table.Columns.Add("RES_UID", typeof(global::System.Guid));
            table.Columns.Add("RES_ID", typeof(global::System.Int32));
            table.Columns.Add("RES_NAME", typeof(global::System.String));
            table.Columns.Add("WRES_ACCOUNT", typeof(global::System.String));
            table.Columns.Add("RES_IS_ACTIVE", typeof(global::System.Boolean));
            table.Columns.Add("RES_DEPARTMENT_UID", typeof(global::System.Guid));
            table.Columns.Add("RES_CHECKOUTBY", typeof(global::System.Guid));
            table.Columns.Add("RES_CHECKOUTDATE", typeof(global::System.DateTime));
            table.PrimaryKey = new global::System.Data.DataColumn[] {
                        table.Columns["RES_UID"]};
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ResourceAuthorizationDataSet : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ResourceAuthorizationDataSet() {
            this.DataSetName = "ResourceAuthorizationDataSet";
            global::System.Data.DataTable table = base.Tables.Add("GlobalPermissions");
            table.Columns.Add("RES_UID", typeof(global::System.Guid));
            table.Columns.Add("WSEC_FEA_ACT_UID", typeof(global::System.Guid));
            table.Columns.Add("WSEC_ALLOW", typeof(global::System.Boolean));
            table.Columns.Add("WSEC_DENY", typeof(global::System.Boolean));
            table.PrimaryKey = new global::System.Data.DataColumn[] {
                        table.Columns["RES_UID"],
                        table.Columns["WSEC_FEA_ACT_UID"]};
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UserDelegationDataSet : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UserDelegationDataSet() {
            this.DataSetName = "UserDelegationDataSet";
            global::System.Data.DataTable table = base.Tables.Add("ResourceDelegations");
            table.Columns.Add("DELEGATION_UID", typeof(global::System.Guid));
            table.Columns.Add("RES_UID", typeof(global::System.Guid));
            table.Columns.Add("DELEGATE_UID", typeof(global::System.Guid));
            table.Columns.Add("DELEGATION_START", typeof(global::System.DateTime));
            table.Columns.Add("DELEGATION_FINISH", typeof(global::System.DateTime));
            table.PrimaryKey = new global::System.Data.DataColumn[] {
                        table.Columns["DELEGATION_UID"]};
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ResourceAssignmentDataSet : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ResourceAssignmentDataSet() {
            this.DataSetName = "ResourceAssignmentDataSet";
            global::System.Data.DataTable table = base.Tables.Add("ResourceAssignment");
            table.Columns.Add("ASSN_UID", typeof(global::System.Guid));
            table.Columns.Add("PROJ_UID", typeof(global::System.Guid));
            table.Columns.Add("TASK_NAME", typeof(global::System.String));
            table.Columns.Add("RES_UID", typeof(global::System.Guid));
            table.Columns.Add("ASSN_START_DATE", typeof(global::System.DateTime));
            table.Columns.Add("ASSN_FINISH_DATE", typeof(global::System.DateTime));
            table.Columns.Add("ASSN_WORK", typeof(global::System.Double));
            table.Columns.Add("ASSN_BOOKING_TYPE", typeof(global::System.Int32));
            table.PrimaryKey = new global::System.Data.DataColumn[] {
                        table.Columns["ASSN_UID"]};
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class ResourceClient : System.ServiceModel.ClientBase<SvcResource.Resource>, SvcResource.Resource {
        
        public ResourceClient() {
        }
        
        public ResourceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ResourceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ResourceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ResourceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public SvcResource.ResourceDataSet ReadResources(string xmlFilter, bool autoCheckOut) {
            return base.Channel.ReadResources(xmlFilter, autoCheckOut);
        }
        
        public System.Data.DataSet ReadResourceAvailabilityForGrid(System.Guid[] resUIDs, System.DateTime startDate, System.DateTime endDate, short timeScale, bool includeProposedBookings) {
            return base.Channel.ReadResourceAvailabilityForGrid(resUIDs, startDate, endDate, timeScale, includeProposedBookings);
        }
        
        public ResourceAssignmentDataSet ReadResourceAssignments(string filter) {
            return base.Channel.ReadResourceAssignments(filter);
        }
        
        public System.Guid[] GetResourceUids(int[] resIDs) {
            return base.Channel.GetResourceUids(resIDs);
        }
        
        public SvcResource.ResourceDataSet CreateResources(SvcResource.ResourceDataSet rds, bool validateOnly, bool autoCheckIn) {
            return base.Channel.CreateResources(rds, validateOnly, autoCheckIn);
        }
        
        public SvcResource.ResourceDataSet UpdateResources(SvcResource.ResourceDataSet rds, bool validateOnly, bool autoCheckIn) {
            return base.Channel.UpdateResources(rds, validateOnly, autoCheckIn);
        }
        
        public void DeleteResources(System.Guid[] arrayRes, string deletionComment) {
            base.Channel.DeleteResources(arrayRes, deletionComment);
        }
        
        public void CheckOutResources(System.Guid[] array) {
            base.Channel.CheckOutResources(array);
        }
        
        public void CheckInResources(System.Guid[] array, bool force) {
            base.Channel.CheckInResources(array, force);
        }
        
        public SvcResource.ResourceDataSet ReadUserList(SvcResource.ResourceActiveFilter filter) {
            return base.Channel.ReadUserList(filter);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SvcResource.ReadResourceListByDepartmentResponse SvcResource.Resource.ReadResourceListByDepartment(SvcResource.ReadResourceListByDepartmentRequest request) {
            return base.Channel.ReadResourceListByDepartment(request);
        }
        
        public SvcResource.ResourceDataSet ReadResourceListByDepartment(System.Nullable<System.Guid> departmentUid) {
            SvcResource.ReadResourceListByDepartmentRequest inValue = new SvcResource.ReadResourceListByDepartmentRequest();
            inValue.departmentUid = departmentUid;
            SvcResource.ReadResourceListByDepartmentResponse retVal = ((SvcResource.Resource)(this)).ReadResourceListByDepartment(inValue);
            return retVal.ReadResourceListByDepartmentResult;
        }
        
        public System.Guid GetCurrentUserUid() {
            return base.Channel.GetCurrentUserUid();
        }
        
        public ResourceAuthorizationDataSet ReadResourceAuthorization(System.Guid resourceUid) {
            return base.Channel.ReadResourceAuthorization(resourceUid);
        }
        
        public SvcResource.ResourceDataSet ReadResource(System.Guid resourceUid) {
            return base.Channel.ReadResource(resourceUid);
        }
        
        public void SetResourceAuthorization(ResourceAuthorizationDataSet users) {
            base.Channel.SetResourceAuthorization(users);
        }
        
        public void ActivateResources(System.Guid[] resourceGuids, bool validateOnly) {
            base.Channel.ActivateResources(resourceGuids, validateOnly);
        }
        
        public void DeactivateResources(System.Guid[] resourceGuids, bool validateOnly) {
            base.Channel.DeactivateResources(resourceGuids, validateOnly);
        }
        
        public System.Data.DataSet ReadResourceAvailability(System.Guid[] resUIDs, System.DateTime startDate, System.DateTime endDate, short timeScale, bool includeProposedBookings) {
            return base.Channel.ReadResourceAvailability(resUIDs, startDate, endDate, timeScale, includeProposedBookings);
        }
        
        public UserDelegationDataSet ReadDelegation(System.Guid delegationUid) {
            return base.Channel.ReadDelegation(delegationUid);
        }
        
        public UserDelegationDataSet ReadDelegations(SvcResource.DelegationFilter filter, System.Guid resUid) {
            return base.Channel.ReadDelegations(filter, resUid);
        }
        
        public void DeleteDelegations(System.Guid[] delegationsUids) {
            base.Channel.DeleteDelegations(delegationsUids);
        }
        
        public void UpdateDelegations(UserDelegationDataSet ds) {
            base.Channel.UpdateDelegations(ds);
        }
        
        public void CreateDelegations(UserDelegationDataSet ds) {
            base.Channel.CreateDelegations(ds);
        }
    }
}

namespace SvcProject {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/office/project/server/webservices/Project/")]
    public enum DataStoreEnum {
        
        WorkingStore,
        
        PublishedStore,
        
        VersionsStore,
        
        ReportingStore,
    }
}
