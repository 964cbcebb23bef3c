/*
 * Runs the Resource client over HTTP against an in-process ResourceService on a free loopback
 * port. The tests cover create, reads by UID, filter and ID, check-out, update and check-in,
 * delete, activation, departments, authorization, delegations, assignments, availability and
 * refused requests. xUnit builds a new instance for each test, so each test gets its own service
 * and host, and Dispose closes both. A refused call surfaces as a FaultException message, and
 * several tests read back afterwards to confirm the refused batch stored nothing.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using ProjectServer;
using SvcResource;
using Xunit;

// Each test talks over HTTP/SOAP, through ResourceClient, to its own stand-in Resource service.
public class ResourceClientTests : IDisposable {

    /// <summary>
    /// The service is kept as a field so tests can seed its Assignments table directly.
    /// </summary>
    readonly ResourceService service = new ResourceService();
    readonly ServiceHost host;
    readonly ResourceClient client;

    public ResourceClientTests() {
        // Binding port 0 makes the operating system choose a free port. The listener is stopped
        // right away so the ServiceHost can bind that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string address = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/PSI/Resource.svc";
        probe.Stop();
        host = ResourceService.Open(service, address);
        client = new ResourceClient(new BasicHttpBinding(), new EndpointAddress(address));
    }

    public void Dispose() {
        // The client is aborted before the host closes, so the host does not wait on an open
        // client channel.
        client.Abort();
        host.Close();
    }

    ResourceDataSet Create(params string[] names) {
        ResourceDataSet rds = new ResourceDataSet();
        foreach (string name in names) rds.Tables[0].Rows.Add(Guid.NewGuid(), null, name);
        return client.CreateResources(rds, false, true);
    }

    static Guid Uid(DataSet ds, int row = 0) {
        return (Guid)ds.Tables[0].Rows[row]["RES_UID"];
    }

    static DataRow Only(DataSet ds) {
        return (DataRow)Assert.Single(ds.Tables[0].Rows);
    }

    /// <summary>
    /// Builds a single-criterion Equal filter. The operand is inserted with its ToString form, for
    /// example a Guid in its default format.
    /// </summary>
    static string Filter(string field, object operand) {
        return "<Filter xmlns=\"http://microsoft.com/ProjectServer/FilterSchema.xsd\"><Criteria><FieldOperator fieldOperationType=\"Equal\">"
            + "<Field fieldName=\"" + field + "\" /><Operand>" + operand + "</Operand></FieldOperator></Criteria></Filter>";
    }

    static string Refused(Action call) {
        // ThrowsAny also accepts subclasses such as FaultException<T>.
        return Assert.ThrowsAny<FaultException>(call).Message;
    }

    [Fact]
    public void CreatedResourcesAreReadByUidFilterAndId() {
        ResourceDataSet created = Create("Alice", "Bob");
        Assert.Equal("Bob", Only(client.ReadResource(Uid(created, 1)))["RES_NAME"]);
        Assert.Equal(Uid(created), Only(client.ReadResources(Filter("RES_NAME", "Alice"), false))["RES_UID"]);
        // The IDs are passed in reverse order, and the UIDs are expected back in that same order.
        int[] ids = { (int)created.Tables[0].Rows[1]["RES_ID"], (int)created.Tables[0].Rows[0]["RES_ID"] };
        Assert.Equal(new[] { Uid(created, 1), Uid(created) }, client.GetResourceUids(ids));
    }

    [Fact]
    public void CheckedOutResourceIsUpdatedAndCheckedIn() {
        Guid uid = Uid(Create("Alice"));
        client.CheckOutResources(new[] { uid });
        ResourceDataSet rds = client.ReadResource(uid);
        // Check-out records the current user in RES_CHECKOUTBY.
        Assert.Equal(client.GetCurrentUserUid(), rds.Tables[0].Rows[0]["RES_CHECKOUTBY"]);
        rds.Tables[0].Rows[0]["RES_NAME"] = "Alicia";
        client.UpdateResources(rds, false, false);
        client.CheckInResources(new[] { uid }, false);
        DataRow row = Only(client.ReadResource(uid));
        Assert.Equal("Alicia", row["RES_NAME"]);
        // Check-in clears RES_CHECKOUTBY back to null.
        Assert.True(row.IsNull("RES_CHECKOUTBY"));
    }

    [Fact]
    public void DeletedResourceIsGone() {
        Guid uid = Uid(Create("Alice"));
        client.DeleteResources(new[] { uid }, "left");
        Assert.Contains("Unknown RES_UID", Refused(() => client.ReadResource(uid)));
    }

    [Fact]
    public void DeactivatedUserIsListedAsInactiveUntilActivated() {
        Guid me = client.GetCurrentUserUid();
        // This creates a second resource, yet each ReadUserList below is expected to hold only the
        // current user.
        Create("Meeting room");
        client.DeactivateResources(new[] { me }, false);
        Assert.Equal(me, Only(client.ReadUserList(ResourceActiveFilter.Inactive))["RES_UID"]);
        Assert.Empty(client.ReadUserList(ResourceActiveFilter.Active).Tables[0].Rows);
        client.ActivateResources(new[] { me }, false);
        Assert.Equal(me, Only(client.ReadUserList(ResourceActiveFilter.All))["RES_UID"]);
        Assert.Equal(me, Only(client.ReadUserList(ResourceActiveFilter.Active))["RES_UID"]);
    }

    [Fact]
    public void ResourcesAreListedByDepartment() {
        Guid department = Guid.NewGuid();
        ResourceDataSet rds = new ResourceDataSet();
        // The sixth value places the department GUID in the row, which the department read below
        // matches.
        rds.Tables[0].Rows.Add(Guid.NewGuid(), null, "Alice", null, true, department);
        Guid alice = Uid(client.CreateResources(rds, false, true));
        Assert.Equal(alice, Only(client.ReadResourceListByDepartment(department))["RES_UID"]);
        // With null, only the current user is expected, not Alice, who has a department.
        Assert.Equal(client.GetCurrentUserUid(), Only(client.ReadResourceListByDepartment(null))["RES_UID"]);
    }

    [Fact]
    public void CurrentUserIsTheSignedInAccount() {
        Assert.Equal(Environment.UserName, Only(client.ReadResource(client.GetCurrentUserUid()))["WRES_ACCOUNT"]);
    }

    [Fact]
    public void AuthorizationOfAResourceIsReplacedBySetting() {
        Guid alice = Uid(Create("Alice")), feature = Guid.NewGuid();
        ResourceAuthorizationDataSet ds = new ResourceAuthorizationDataSet();
        ds.Tables[0].Rows.Add(alice, Guid.NewGuid(), true, false);
        client.SetResourceAuthorization(ds);
        ds = new ResourceAuthorizationDataSet();
        ds.Tables[0].Rows.Add(alice, feature, false, true);
        // The second call replaces Alice's whole authorization, so only the second feature row is
        // read back.
        client.SetResourceAuthorization(ds);
        DataRow row = Only(client.ReadResourceAuthorization(alice));
        Assert.Equal(feature, row["WSEC_FEA_ACT_UID"]);
        Assert.Equal(true, row["WSEC_DENY"]);
    }

    [Fact]
    public void DelegationsAreCreatedReadFilteredUpdatedAndDeleted() {
        Guid me = client.GetCurrentUserUid(), alice = Uid(Create("Alice")), delegation = Guid.NewGuid();
        UserDelegationDataSet ds = new UserDelegationDataSet();
        // The columns are the delegation UID, the current user, the delegate Alice, then start and
        // finish.
        ds.Tables[0].Rows.Add(delegation, me, alice, new DateTime(2026, 1, 5), new DateTime(2026, 1, 9));
        client.CreateDelegations(ds);
        Assert.Equal(alice, Only(client.ReadDelegation(delegation))["DELEGATE_UID"]);
        Assert.Single(client.ReadDelegations(DelegationFilter.ActingAsUser, me).Tables[0].Rows);
        // ForUser matches on the delegate, so the current user gets no rows and Alice gets one.
        Assert.Empty(client.ReadDelegations(DelegationFilter.ForUser, me).Tables[0].Rows);
        Assert.Single(client.ReadDelegations(DelegationFilter.ForUser, alice).Tables[0].Rows);
        // The same dataset, with only the finish changed, is sent back as the update.
        ds.Tables[0].Rows[0]["DELEGATION_FINISH"] = new DateTime(2026, 1, 16);
        client.UpdateDelegations(ds);
        Assert.Equal(new DateTime(2026, 1, 16), Only(client.ReadDelegation(delegation))["DELEGATION_FINISH"]);
        client.DeleteDelegations(new[] { delegation });
        Assert.Empty(client.ReadDelegations(DelegationFilter.All, me).Tables[0].Rows);
    }

    void Assign(Guid project, string task, double work, DateTime start, DateTime finish, int bookingType) {
        // Columns are assignment UID, project, task name, the current user as resource, start,
        // finish, work and booking type.
        service.Assignments.Tables[0].Rows.Add(Guid.NewGuid(), project, task, client.GetCurrentUserUid(), start, finish, work, bookingType);
    }

    [Fact]
    public void AssignmentsAreReadByFilter() {
        Guid project = Guid.NewGuid();
        Assign(project, "Design", 8, new DateTime(2026, 1, 5), new DateTime(2026, 1, 6), 0);
        Assign(Guid.NewGuid(), "Build", 8, new DateTime(2026, 1, 5), new DateTime(2026, 1, 6), 0);
        Assert.Equal("Design", Only(client.ReadResourceAssignments(Filter("PROJ_UID", project)))["TASK_NAME"]);
    }

    [Fact]
    public void AvailabilityIsCapacityLessWorkPerWeekAndInTheGrid() {
        Guid me = client.GetCurrentUserUid();
        // Build spreads 20 work hours over ten days, which gives 14 hours in the first week and 6
        // in the second. Weekly availability is therefore 40-14=26 and 40-6=34.
        Assign(Guid.NewGuid(), "Build", 20, new DateTime(2026, 1, 5), new DateTime(2026, 1, 15), 0);
        Assign(Guid.NewGuid(), "Review", 10, new DateTime(2026, 1, 5), new DateTime(2026, 1, 10), 1);
        DateTime start = new DateTime(2026, 1, 5), end = new DateTime(2026, 1, 19);
        DataTable weeks = client.ReadResourceAvailability(new[] { me }, start, end, 4, false).Tables[0];
        Assert.Equal(new[] { 40.0, 40.0 }, weeks.AsEnumerable().Select(r => (double)r["CAPACITY"]));
        Assert.Equal(new[] { 26.0, 34.0 }, weeks.AsEnumerable().Select(r => Math.Round((double)r["AVAILABILITY"], 6)));
        // The grid's first week is 16, ten less than 26. That is Review's 10 hours with booking
        // type 1, which the call with false leaves out.
        DataRow grid = Only(client.ReadResourceAvailabilityForGrid(new[] { me }, start, end, 4, true));
        Assert.Equal(16.0, (double)grid["2026-01-05"], 6);
        Assert.Equal(34.0, (double)grid["2026-01-12"], 6);
    }

    [Fact]
    public void CreateRefusesEmptyOrUsedNamesAndStoresNothing() {
        Create("Alice");
        // One empty name refuses the whole batch, so Bob is not stored either.
        Assert.Contains("RES_NAME must not be empty", Refused(() => Create("Bob", "")));
        Assert.Contains("RES_NAME is already used", Refused(() => Create("Bob", "Alice")));
        // Neither refused batch stored Bob.
        Assert.Empty(client.ReadResources(Filter("RES_NAME", "Bob"), false).Tables[0].Rows);
    }

    [Fact]
    public void UpdateWithoutCheckOutIsRefused() {
        ResourceDataSet rds = client.ReadResource(Uid(Create("Alice")));
        rds.Tables[0].Rows[0]["RES_NAME"] = "Alicia";
        // Updating a row that is not checked out is refused, and the stored name stays Alice.
        Assert.Contains("not checked out to the current user", Refused(() => client.UpdateResources(rds, false, true)));
        Assert.Single(client.ReadResources(Filter("RES_NAME", "Alice"), false).Tables[0].Rows);
    }

    [Fact]
    public void SecondCheckOutIsRefusedAndChecksOutNothing() {
        ResourceDataSet created = Create("Alice", "Bob");
        client.CheckOutResources(new[] { Uid(created) });
        // The batch fails on Alice, already checked out, and Bob, listed before her, is not
        // checked out either.
        Assert.Contains("already checked out", Refused(() => client.CheckOutResources(new[] { Uid(created, 1), Uid(created) })));
        Assert.True(Only(client.ReadResource(Uid(created, 1))).IsNull("RES_CHECKOUTBY"));
    }

    [Fact]
    public void ValidateOnlyStoresNothing() {
        ResourceDataSet rds = new ResourceDataSet();
        rds.Tables[0].Rows.Add(Guid.NewGuid(), null, "Alice");
        // A true first argument only validates, so no row is stored.
        client.CreateResources(rds, true, true);
        Assert.Empty(client.ReadResources(Filter("RES_NAME", "Alice"), false).Tables[0].Rows);
    }
}
