/*
 * Runs the plug-in library end to end. It looks up a plug-in name by id and clamps a policy value.
 * It writes a registry value under HKEY_LOCAL_MACHINE, then reads and deletes it through
 * RegistryManager. It round-trips text through DPAPIManager with entropy. Finally it checks each
 * certificate file named on the command line against the pinning verifier.
 */
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Microsoft.Win32;
using Torritix.Client.Framework.Security;
using Torritix.SaInsights.Agent.Plugin.Common;
using Torritix.SaInsights.Agent.Plugin.Common.Example;
using Torritix.SaInsights.Agent.Plugin.Common.Utilities;

var log = new ConsoleLog();
Console.WriteLine($"Plug-in name: {Constants.PluginIdToNameDictionary["{cd70168f-c81b-4714-9f78-a5e8d0a59d5d}"]}");
Console.WriteLine($"Clamped policy value: {PolicyBoundsChecker.Check(log, "UploadIntervalMinutes", 0, 1, 60)}");

// The host writes the value; the library reads and deletes it.
const string key = @"SOFTWARE\TorritixSaInsightsExample";
using (RegistryKey written = Registry.LocalMachine.CreateSubKey(key))
{
    written.SetValue("Setting", "on");
}
var registry = new RegistryManager(() => log);
// FetchRegistrySetting only writes to this when the value is found, so it needs a starting value.
string setting = "";
Console.WriteLine($"Fetched: {registry.FetchRegistrySetting(key, "Setting", ref setting)} '{setting}'");
Console.WriteLine($"Deleted: {registry.DeleteRegistryValue(key, "Setting")}");
// The value is gone by now, so this should print False and leave setting at 'on'.
Console.WriteLine($"Fetched again: {registry.FetchRegistrySetting(key, "Setting", ref setting)}");
Registry.LocalMachine.DeleteSubKey(key);

var dpapi = new DPAPIManager();
var entropy = new SecureByteArray(Encoding.UTF8.GetBytes("example entropy"));
SecureByteArray cipher = dpapi.EncryptDataUsingEntropy(new SecureByteArray(Encoding.UTF8.GetBytes("secret text")), entropy, log);
// Decrypting needs the same entropy used to encrypt; other entropy makes decryption throw.
Console.WriteLine($"Decrypted: {Encoding.UTF8.GetString(dpapi.DecryptDataUsingEntropy(cipher, entropy, log).ToArray())}");

var verifier = CertificatePinningHashes.CreateCertificateVerifier();
foreach (string path in args)
{
    bool accepted = verifier.Verify(new X509Certificate2(path), new X509Certificate2Collection());
    Console.WriteLine($"{Path.GetFileName(path)}: {(accepted ? "accepted" : "rejected")}");
}
