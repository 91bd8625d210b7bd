/*
 * Builds a version string from the assembly version, keeping major.minor and adding the build and
 * revision parts only when they compare greater than "0" as strings.
 */
namespace RenameMe {
	public class Config {
		public static string Version {
			get {
				var parts = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Split(new char[] {'.'});
				string v = parts[0] + "." + parts[1];
				string build = "";
				string revision = "";
				if (parts[2].CompareTo("0") > 0) {
					build = "." + parts[2];
				}
				if (parts[3].CompareTo("0") > 0) {
					build = "." + parts[2];
					revision = "." + parts[3];
				}
				return v + build + revision;
			}
		}
	}
}
