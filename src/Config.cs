namespace RenameMe {
	public class Config {
		public static string Version {
			get {
				
				var ss = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Split(new char[] {'.'});
				string v = ss[0] + "." + ss[1];
				string build2 = "";
				string build3 = "";
				if (ss[2].CompareTo("0") > 0) {
					build2 = "." + ss[2];
				}
				if (ss[3].CompareTo("0") > 0) {
					build2 = "." + ss[2];
					build3 = "." + ss[3];
				}
				return v + build2 + build3;
			}
		}
	}
}
