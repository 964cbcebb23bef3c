namespace SvcResource {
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
