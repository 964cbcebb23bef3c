// Stands in for Project Server's PSI Resource service, which cannot be had here: the library's own
// SvcResource.Resource contract served over BasicHttpBinding, with everything held in memory.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using SvcResource;

namespace ProjectServer {

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class ResourceService : Resource {

        readonly DataTable resources = new ResourceDataSet().Tables[0];
        readonly DataTable permissions = new ResourceAuthorizationDataSet().Tables[0];
        readonly DataTable delegations = new UserDelegationDataSet().Tables[0];
        /// <summary>
        /// Every call is served as this one user: a GUID made when the service is built, which the
        /// constructor seeds as a resource named after the account running the process.
        /// GetCurrentUserUid and check-out ownership both use it, whoever calls. Project Server
        /// instead resolves the user who makes each call.
        /// </summary>
        readonly Guid currentUser = Guid.NewGuid();
        int lastId;

        // Project Server makes assignments when projects are published; no Resource call creates them.
        public readonly ResourceAssignmentDataSet Assignments = new ResourceAssignmentDataSet();

        public ResourceService() {
            resources.Rows.Add(currentUser, ++lastId, Environment.UserName, Environment.UserName, true);
        }

        static void Main(string[] args) {
            ResourceService service = new ResourceService();
            if (args.Length > 0) service.Assignments.ReadXml(args[0]);
            string address = ConfigurationManager.AppSettings["address"];
            Open(service, address);
            Console.WriteLine("Project Server Resource stand-in listening at " + address);
            Thread.Sleep(Timeout.Infinite);
        }

        public static ServiceHost Open(ResourceService service, string address) {
            ServiceHost host = new ServiceHost(service, new Uri(address));
            host.AddServiceEndpoint(typeof(Resource), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        static FaultException Refuse(string rule, object key) {
            return new FaultException(rule + ": " + key);
        }

        static DataRow Find(DataTable table, object key) {
            return table.Rows.Find(key) ?? throw Refuse("Unknown " + table.PrimaryKey[0].ColumnName, key);
        }

        List<DataRow> Resources(IEnumerable<Guid> uids) {
            return uids.Select(uid => Find(resources, uid)).ToList();
        }

        static T Copy<T>(IEnumerable<DataRow> rows) where T : DataSet, new() {
            T ds = new T();
            foreach (DataRow row in rows) ds.Tables[0].Rows.Add(row.ItemArray);
            return ds;
        }

        static IEnumerable<XElement> Named(IEnumerable<XElement> elements, string name) {
            return elements.Where(e => e.Name.LocalName == name);
        }

        // PSI filter XML: every Equal FieldOperator under Criteria must hold.
        static List<DataRow> Match(DataTable table, string xmlFilter) {
            // Only Equal criteria are honoured here. All of them are joined with And, whatever
            // LogicalOperator the filter names. Its Fields list is ignored, so every column comes
            // back. The PSI Filter also supports other operation types, Or, and column selection.
            List<KeyValuePair<DataColumn, object>> criteria = new List<KeyValuePair<DataColumn, object>>();
            if (!string.IsNullOrEmpty(xmlFilter))
                foreach (XElement op in Named(Named(XDocument.Parse(xmlFilter).Descendants(), "Criteria").Descendants(), "FieldOperator")) {
                    string type = (string)op.Attribute("fieldOperationType");
                    if (type != "Equal") throw Refuse("Filter operation is not supported", type);
                    string field = (string)Named(op.Elements(), "Field").First().Attribute("fieldName");
                    DataColumn column = table.Columns[field] ?? throw Refuse("Unknown filter field", field);
                    object operand = TypeDescriptor.GetConverter(column.DataType).ConvertFromInvariantString(Named(op.Elements(), "Operand").First().Value);
                    criteria.Add(new KeyValuePair<DataColumn, object>(column, operand));
                }
            return table.AsEnumerable().Where(r => criteria.All(c => c.Value.Equals(r[c.Key]))).ToList();
        }

        void CheckOut(DataRow row, bool checkOut) {
            row["RES_CHECKOUTBY"] = checkOut ? (object)currentUser : DBNull.Value;
            row["RES_CHECKOUTDATE"] = checkOut ? (object)DateTime.Now : DBNull.Value;
        }

        void CheckedOutToCurrentUser(DataRow row) {
            if (!currentUser.Equals(row["RES_CHECKOUTBY"])) throw Refuse("Resource is not checked out to the current user", row["RES_UID"]);
        }

        // Names as they would stand after the change: each must be non-empty and held by one resource only.
        void CheckNames(DataTable rows) {
            List<object> changed = rows.AsEnumerable().Select(r => r["RES_UID"]).ToList();
            List<DataRow> after = resources.AsEnumerable().Where(r => !changed.Contains(r["RES_UID"])).Concat(rows.AsEnumerable()).ToList();
            foreach (DataRow row in rows.Rows) {
                string name = row["RES_NAME"] as string;
                if (string.IsNullOrEmpty(name)) throw Refuse("RES_NAME must not be empty", row["RES_UID"]);
                if (after.Count(r => name.Equals(r["RES_NAME"])) > 1) throw Refuse("RES_NAME is already used", row["RES_UID"]);
            }
        }

        public ResourceDataSet CreateResources(ResourceDataSet rds, bool validateOnly, bool autoCheckIn) {
            DataTable rows = rds.Tables[0];
            foreach (DataRow row in rows.Rows)
                if (resources.Rows.Find(row["RES_UID"]) != null) throw Refuse("RES_UID already exists", row["RES_UID"]);
            CheckNames(rows);
            if (validateOnly) return rds;
            List<DataRow> stored = rows.AsEnumerable().Select(r => resources.Rows.Add(r.ItemArray)).ToList();
            foreach (DataRow row in stored) {
                row["RES_ID"] = ++lastId;
                if (row.IsNull("RES_IS_ACTIVE")) row["RES_IS_ACTIVE"] = true;
                CheckOut(row, !autoCheckIn);
            }
            return Copy<ResourceDataSet>(stored);
        }

        public ResourceDataSet ReadResource(Guid resourceUid) {
            return Copy<ResourceDataSet>(new[] { Find(resources, resourceUid) });
        }

        public ResourceDataSet ReadResources(string xmlFilter, bool autoCheckOut) {
            List<DataRow> rows = Match(resources, xmlFilter);
            if (autoCheckOut) CheckOutResources(rows.Select(r => r.Field<Guid>("RES_UID")).ToArray());
            return Copy<ResourceDataSet>(rows);
        }

        public Guid[] GetResourceUids(int[] resIDs) {
            return resIDs.Select(id => resources.AsEnumerable().FirstOrDefault(r => r.Field<int>("RES_ID") == id)?.Field<Guid>("RES_UID") ?? throw Refuse("Unknown RES_ID", id)).ToArray();
        }

        public void CheckOutResources(Guid[] array) {
            List<DataRow> rows = Resources(array);
            DataRow taken = rows.FirstOrDefault(r => !r.IsNull("RES_CHECKOUTBY"));
            if (taken != null) throw Refuse("Resource is already checked out", taken["RES_UID"]);
            rows.ForEach(r => CheckOut(r, true));
        }

        public void CheckInResources(Guid[] array, bool force) {
            List<DataRow> rows = Resources(array);
            if (!force) rows.ForEach(CheckedOutToCurrentUser);
            rows.ForEach(r => CheckOut(r, false));
        }

        public ResourceDataSet UpdateResources(ResourceDataSet rds, bool validateOnly, bool autoCheckIn) {
            DataTable rows = rds.Tables[0];
            List<DataRow> stored = Resources(rows.AsEnumerable().Select(r => r.Field<Guid>("RES_UID")));
            stored.ForEach(CheckedOutToCurrentUser);
            CheckNames(rows);
            if (validateOnly) return rds;
            string[] kept = { "RES_UID", "RES_ID", "RES_CHECKOUTBY", "RES_CHECKOUTDATE" };
            for (int i = 0; i < stored.Count; i++) {
                foreach (DataColumn column in rows.Columns)
                    if (!kept.Contains(column.ColumnName)) stored[i][column.ColumnName] = rows.Rows[i][column];
                if (autoCheckIn) CheckOut(stored[i], false);
            }
            return Copy<ResourceDataSet>(stored);
        }

        public void DeleteResources(Guid[] arrayRes, string deletionComment) {
            Resources(arrayRes).ForEach(resources.Rows.Remove);
        }

        void SetActive(Guid[] resourceGuids, bool validateOnly, bool active) {
            List<DataRow> rows = Resources(resourceGuids);
            if (!validateOnly) rows.ForEach(r => r["RES_IS_ACTIVE"] = active);
        }

        public void ActivateResources(Guid[] resourceGuids, bool validateOnly) {
            SetActive(resourceGuids, validateOnly, true);
        }

        public void DeactivateResources(Guid[] resourceGuids, bool validateOnly) {
            SetActive(resourceGuids, validateOnly, false);
        }

        public ResourceDataSet ReadUserList(ResourceActiveFilter filter) {
            return Copy<ResourceDataSet>(resources.AsEnumerable().Where(r => !string.IsNullOrEmpty(r.Field<string>("WRES_ACCOUNT"))
                && (filter == ResourceActiveFilter.All || r.Field<bool>("RES_IS_ACTIVE") == (filter == ResourceActiveFilter.Active))));
        }

        public ReadResourceListByDepartmentResponse ReadResourceListByDepartment(ReadResourceListByDepartmentRequest request) {
            return new ReadResourceListByDepartmentResponse {
                ReadResourceListByDepartmentResult = Copy<ResourceDataSet>(resources.AsEnumerable().Where(r => r.Field<Guid?>("RES_DEPARTMENT_UID") == request.departmentUid))
            };
        }

        public Guid GetCurrentUserUid() {
            return currentUser;
        }

        public ResourceAuthorizationDataSet ReadResourceAuthorization(Guid resourceUid) {
            Find(resources, resourceUid);
            return Copy<ResourceAuthorizationDataSet>(permissions.AsEnumerable().Where(r => r.Field<Guid>("RES_UID") == resourceUid));
        }

        public void SetResourceAuthorization(ResourceAuthorizationDataSet users) {
            DataTable rows = users.Tables[0];
            List<Guid> owners = Resources(rows.AsEnumerable().Select(r => r.Field<Guid>("RES_UID")).Distinct()).Select(r => r.Field<Guid>("RES_UID")).ToList();
            foreach (DataRow old in permissions.AsEnumerable().Where(r => owners.Contains(r.Field<Guid>("RES_UID"))).ToList()) permissions.Rows.Remove(old);
            foreach (DataRow row in rows.Rows) permissions.Rows.Add(row.ItemArray);
        }

        void CheckDelegation(DataRow row) {
            Find(resources, row["RES_UID"]);
            Find(resources, row["DELEGATE_UID"]);
            if (row["RES_UID"].Equals(row["DELEGATE_UID"])) throw Refuse("A resource cannot delegate to itself", row["DELEGATION_UID"]);
            if (!(row.Field<DateTime>("DELEGATION_START") < row.Field<DateTime>("DELEGATION_FINISH"))) throw Refuse("DELEGATION_START must be before DELEGATION_FINISH", row["DELEGATION_UID"]);
        }

        public void CreateDelegations(UserDelegationDataSet ds) {
            foreach (DataRow row in ds.Tables[0].Rows) {
                if (delegations.Rows.Find(row["DELEGATION_UID"]) != null) throw Refuse("DELEGATION_UID already exists", row["DELEGATION_UID"]);
                CheckDelegation(row);
            }
            foreach (DataRow row in ds.Tables[0].Rows) delegations.Rows.Add(row.ItemArray);
        }

        public void UpdateDelegations(UserDelegationDataSet ds) {
            foreach (DataRow row in ds.Tables[0].Rows) {
                Find(delegations, row["DELEGATION_UID"]);
                CheckDelegation(row);
            }
            foreach (DataRow row in ds.Tables[0].Rows) Find(delegations, row["DELEGATION_UID"]).ItemArray = row.ItemArray;
        }

        public UserDelegationDataSet ReadDelegation(Guid delegationUid) {
            return Copy<UserDelegationDataSet>(new[] { Find(delegations, delegationUid) });
        }

        public UserDelegationDataSet ReadDelegations(DelegationFilter filter, Guid resUid) {
            Find(resources, resUid);
            return Copy<UserDelegationDataSet>(delegations.AsEnumerable().Where(r => filter != DelegationFilter.ForUser && r.Field<Guid>("RES_UID") == resUid
                || filter != DelegationFilter.ActingAsUser && r.Field<Guid>("DELEGATE_UID") == resUid));
        }

        public void DeleteDelegations(Guid[] delegationsUids) {
            delegationsUids.Select(uid => Find(delegations, uid)).ToList().ForEach(delegations.Rows.Remove);
        }

        public ResourceAssignmentDataSet ReadResourceAssignments(string filter) {
            return Copy<ResourceAssignmentDataSet>(Match(Assignments.Tables[0], filter));
        }

        // The part of an assignment's span, over which its work is spread evenly, that lies in [start, finish).
        static double Share(DataRow assignment, DateTime start, DateTime finish) {
            DateTime from = assignment.Field<DateTime>("ASSN_START_DATE"), to = assignment.Field<DateTime>("ASSN_FINISH_DATE");
            long inside = (new DateTime(Math.Min(to.Ticks, finish.Ticks)) - new DateTime(Math.Max(from.Ticks, start.Ticks))).Ticks;
            return to > from ? Math.Max(0, inside) / (double)(to - from).Ticks : 0;
        }

        // Periods by PSI's TimeScale: 3 days, 4 weeks, 5 months, 6 quarters, 7 years.
        public DataSet ReadResourceAvailability(Guid[] resUIDs, DateTime startDate, DateTime endDate, short timeScale, bool includeProposedBookings) {
            Func<DateTime, DateTime>[] steps = { d => d.AddDays(1), d => d.AddDays(7), d => d.AddMonths(1), d => d.AddMonths(3), d => d.AddYears(1) };
            if (timeScale < 3 || timeScale > 7) throw Refuse("TimeScale is not supported", timeScale);
            DataSet result = new DataSet("ResourceAvailabilityDataSet");
            DataTable table = result.Tables.Add("ResourceAvailability");
            table.Columns.Add("RES_UID", typeof(Guid));
            table.Columns.Add("START", typeof(DateTime));
            table.Columns.Add("FINISH", typeof(DateTime));
            foreach (string figure in new[] { "CAPACITY", "WORK", "AVAILABILITY" }) table.Columns.Add(figure, typeof(double));
            foreach (Guid uid in Resources(resUIDs).Select(r => r.Field<Guid>("RES_UID"))) {
                List<DataRow> booked = Assignments.Tables[0].AsEnumerable().Where(a => a.Field<Guid>("RES_UID") == uid
                    && (includeProposedBookings || a.Field<int?>("ASSN_BOOKING_TYPE") != 1)).ToList();
                for (DateTime start = startDate; start < endDate; start = steps[timeScale - 3](start)) {
                    DateTime finish = new DateTime(Math.Min(steps[timeScale - 3](start).Ticks, endDate.Ticks));
                    // Capacity here is a flat 8 for each weekday, and booked work is spread evenly
                    // over each assignment's span. Project Server takes capacity from the
                    // resource's calendar and work from timephased assignment data.
                    double capacity = 0;
                    for (DateTime day = start; day < finish; day = day.AddDays(1))
                        if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday) capacity += 8;
                    double work = booked.Sum(a => a.Field<double>("ASSN_WORK") * Share(a, start, finish));
                    table.Rows.Add(uid, start, finish, capacity, work, capacity - work);
                }
            }
            return result;
        }

        public DataSet ReadResourceAvailabilityForGrid(Guid[] resUIDs, DateTime startDate, DateTime endDate, short timeScale, bool includeProposedBookings) {
            DataTable periods = ReadResourceAvailability(resUIDs, startDate, endDate, timeScale, includeProposedBookings).Tables[0];
            DataSet result = new DataSet("ResourceAvailabilityDataSet");
            DataTable grid = result.Tables.Add("ResourceAvailability");
            grid.Columns.Add("RES_UID", typeof(Guid));
            grid.Columns.Add("RES_NAME", typeof(string));
            foreach (Guid uid in resUIDs) {
                DataRow row = grid.Rows.Add(uid, Find(resources, uid)["RES_NAME"]);
                foreach (DataRow period in periods.AsEnumerable().Where(p => p.Field<Guid>("RES_UID") == uid)) {
                    string column = period.Field<DateTime>("START").ToString("yyyy-MM-dd");
                    if (!grid.Columns.Contains(column)) grid.Columns.Add(column, typeof(double));
                    row[column] = period["AVAILABILITY"];
                }
            }
            return result;
        }
    }
}
