// Stand-in for the OUYA console SDK (not served by NuGet): HostButton imports it and calls nothing.
namespace Ouya.Console.Api {
}
