/*
 * Checks, for six coclass interfaces, that each one's CoClass attribute names its class, that it
 * shares its GUID with its default interface, and that the class implements it. It then walks
 * every interface each class implements and collects every method whose DispId on the class
 * differs from the DispId on the interface method it implements. The mismatches are reported
 * together at the end.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;
using Audio = BTMAudioSrv;
using DevMon = BTMDevMonSrv;

namespace BTMInterop.Tests
{
    /// <summary>
    /// The declarations the runtime relies on when it creates a coclass and dispatches to it.
    /// </summary>
    public class DeclarationTests
    {
        [Fact]
        public void CoclassInterfacesNameTheirClass_AndClassDispIdsMatchTheirInterfaces()
        {
            var coclasses = new (Type Coclass, Type Class, Type DefaultInterface)[]
            {
                (typeof(Audio.CBTMediaService), typeof(Audio.CBTMediaServiceClass), typeof(Audio.IBTMediaService)),
                (typeof(Audio.CBTGenericPlugin), typeof(Audio.CBTGenericPluginClass), typeof(Audio.IBTMediaPlayer)),
                (typeof(Audio.CBTMediaPlayerCtl), typeof(Audio.CBTMediaPlayerCtlClass), typeof(Audio.IBTMediaPlayerCtl)),
                (typeof(Audio.CBTVDPHelper), typeof(Audio.CBTVDPHelperClass), typeof(Audio.IBTVDPHelper)),
                (typeof(DevMon.CBTLocalRadio), typeof(DevMon.CBTLocalRadioClass), typeof(DevMon.IBTLocalRadio)),
                (typeof(DevMon.CBTBatteryStatus), typeof(DevMon.CBTBatteryStatusClass), typeof(DevMon.IBTBatteryStatus)),
            };
            var mismatches = new List<string>();
            foreach (var (coclass, cls, defaultInterface) in coclasses)
            {
                // When code writes `new` on a coclass interface, the runtime creates the type that
                // this attribute names.
                Assert.Equal(cls, coclass.GetCustomAttribute<CoClassAttribute>().CoClass);
                // The coclass interface must carry the same GUID as its default interface, so both
                // resolve to one COM interface identifier.
                Assert.Equal(defaultInterface.GUID, coclass.GUID);
                Assert.Contains(coclass, cls.GetInterfaces());

                foreach (Type implemented in cls.GetInterfaces())
                {
                    // GetInterfaceMap pairs InterfaceMethods[i] with TargetMethods[i] by index,
                    // which is why one loop index serves both arrays.
                    InterfaceMapping map = cls.GetInterfaceMap(implemented);
                    for (int i = 0; i < map.TargetMethods.Length; i++)
                    {
                        DispIdAttribute onClass = map.TargetMethods[i].GetCustomAttribute<DispIdAttribute>();
                        DispIdAttribute onInterface = map.InterfaceMethods[i].GetCustomAttribute<DispIdAttribute>();
                        // Only class methods that carry a DispId are checked. If the interface
                        // method has none, its side is null and counts as a mismatch, e.g. class 5
                        // against interface none gives "… 5 vs IName ".
                        if (onClass != null && onClass.Value != onInterface?.Value)
                        {
                            mismatches.Add($"{cls.Name}.{map.TargetMethods[i].Name} {onClass.Value} vs {implemented.Name} {onInterface?.Value}");
                        }
                    }
                }
            }
            // Gathering the mismatches first and asserting once reports all of them in a single
            // failure, rather than stopping at the first.
            Assert.Empty(mismatches);
        }
    }
}
