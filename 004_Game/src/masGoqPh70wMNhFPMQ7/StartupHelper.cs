namespace masGoqPh70wMNhFPMQ7
{
	/// <summary>
	/// The obfuscator's assembly loader: it loads no hidden resources here.
	/// </summary>
	internal static class StartupHelper
	{
		internal static void OCvdlWBheEDoP()
		{
		}
	}
}
