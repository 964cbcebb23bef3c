using System;
using System.Data;
using System.ServiceModel;
using SvcResource;

// Creates the resources named on the command line, then lists every resource with its RES_ID.
class Program {
    static int Main(string[] args) {
        ResourceClient client = new ResourceClient();
        try {
            ResourceDataSet rds = new ResourceDataSet();
            foreach (string name in args) rds.Tables[0].Rows.Add(Guid.NewGuid(), null, name);
            client.CreateResources(rds, false, true);
            foreach (DataRow row in client.ReadResources("", false).Tables[0].Rows)
                Console.WriteLine(row["RES_ID"] + "\t" + row["RES_NAME"]);
            return 0;
        } catch (FaultException e) {
            Console.Error.WriteLine("Refused: " + e.Message);
            return 1;
        }
    }
}
