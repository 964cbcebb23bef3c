/*
 * Tests the Project table of the generated ProjectDataSet. Rows added through its typed add method
 * can be found by PROJ_UID. A clone copies the columns and the key but no rows. A second row with
 * an existing PROJ_UID is refused. Rows are built by reflection over the add method's parameters,
 * which fills every column without naming any of them.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using SvcProject;
using Xunit;

public class ProjectDataSetTests {

    static ProjectDataSet.ProjectRow Add(ProjectDataSet.ProjectDataTable table, Guid uid) {
        MethodInfo add = typeof(ProjectDataSet.ProjectDataTable).GetMethod("AddProjectRow");
        object[] values = add.GetParameters().Select(p => p.ParameterType == typeof(string) ? p.Name : Activator.CreateInstance(p.ParameterType)).ToArray();
        values[0] = uid;
        return (ProjectDataSet.ProjectRow)add.Invoke(table, values);
    }

    [Fact]
    public void ProjectTableAddsFindsAndClones() {
        ProjectDataSet.ProjectDataTable table = new ProjectDataSet().Project;
        Guid first = Guid.NewGuid(), second = Guid.NewGuid();
        ProjectDataSet.ProjectRow row = Add(table, first);
        Add(table, second);
        Assert.Same(row, table.FindByPROJ_UID(first));
        Assert.Equal("PROJ_NAME", table.FindByPROJ_UID(second)["PROJ_NAME"]);
        ProjectDataSet.ProjectDataTable clone = Assert.IsType<ProjectDataSet.ProjectDataTable>(table.Clone());
        Assert.Empty(clone.Rows);
        Assert.Equal(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + c.DataType), clone.Columns.Cast<DataColumn>().Select(c => c.ColumnName + c.DataType));
        Assert.Equal("PROJ_UID", clone.PrimaryKey.Single().ColumnName);
    }

    [Fact]
    public void SecondRowWithSameProjUidIsRefused() {
        ProjectDataSet.ProjectDataTable table = new ProjectDataSet().Project;
        Guid uid = Guid.NewGuid();
        Add(table, uid);
        // Invoke wraps the table's ConstraintException in a TargetInvocationException, so the test
        // unwraps it; the refused row is not kept.
        Assert.IsType<ConstraintException>(Assert.Throws<TargetInvocationException>(() => Add(table, uid)).InnerException);
        Assert.Single(table.Rows);
    }
}
