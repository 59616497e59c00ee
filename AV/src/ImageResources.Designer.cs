[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
[System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
internal sealed class ImageResources {
	
	private static System.Resources.ResourceManager resourceMan;

	private static System.Globalization.CultureInfo resourceCulture;

	[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
	internal ImageResources() {
	}

	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static System.Resources.ResourceManager GetResourceManager() {
		if ((resourceMan == null)) {
			System.Resources.ResourceManager temp = new System.Resources.ResourceManager(StringTable.aip(679466685), typeof(ImageResources).Assembly);
			resourceMan = temp;
		}
		return resourceMan;
	}

	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static System.Globalization.CultureInfo GetCulture() {
		return resourceCulture;
	}

	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static void SetCulture(System.Globalization.CultureInfo value) {
		resourceCulture = value;
	}

	internal static System.Drawing.Bitmap BitmapResource1() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466651), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource2() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466631), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource3() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466749), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource4() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466707), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource5() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466690), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource6() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466546), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource7() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466533), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource8() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466516), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource9() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466502), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource10() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466621), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource11() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466606), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource12() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679466566), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource13() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467425), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource14() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467410), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource15() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467422), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource16() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467505), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource17() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467491), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource18() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467476), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource19() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467314), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource20() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467283), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource21() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679472069), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource22() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467279), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource23() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467361), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource24() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679452162), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource25() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467349), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource26() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467337), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource27() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679452272), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource28() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467199), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource29() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467161), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource30() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467257), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource31() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467227), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource32() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467057), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource33() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467049), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource34() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467009), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource35() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467128), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource36() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467119), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource37() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467076), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource38() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467956), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource39() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467940), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource40() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467926), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource41() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467912), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource42() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468029), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource43() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467985), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource44() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467974), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource45() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467838), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource46() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467801), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource47() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467888), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource48() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467882), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource49() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467847), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource50() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467702), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource51() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467694), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource52() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467678), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource53() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467767), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource54() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467753), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource55() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467738), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource56() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467726), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource57() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467557), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource58() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467540), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Icon IconResource59() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467526), resourceCulture);
		return ((System.Drawing.Icon)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource60() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467635), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource61() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467619), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource62() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467628), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource63() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679467615), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource64() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468464), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource65() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468476), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource66() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468460), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource67() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468416), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource68() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468540), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource69() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468481), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource70() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468345), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource71() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468310), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource72() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468301), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource73() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468393), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource74() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468353), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource75() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468222), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource76() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468186), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource77() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679452251), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource78() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468287), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource79() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468270), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource80() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468250), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource81() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468232), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource82() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468065), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource83() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468050), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource84() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679472122), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource85() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679471631), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource86() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679473415), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource87() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679474377), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource88() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468041), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource89() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468156), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource90() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679475306), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource91() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679475782), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource92() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679463112), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource93() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679464292), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource94() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468125), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource95() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468111), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource96() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468960), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource97() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468947), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource98() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468933), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource99() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679469049), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource100() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679469012), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource101() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679469002), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource102() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468843), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource103() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468827), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource104() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468810), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource105() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468924), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource106() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468886), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource107() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468723), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource108() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468715), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource109() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468674), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource110() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468796), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource111() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468761), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource112() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468744), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource113() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468601), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource114() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468587), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource115() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468547), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource116() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468661), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource117() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468651), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource118() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679468612), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource119() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420345), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource120() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420309), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource121() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420296), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource122() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420390), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource123() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420354), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource124() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420199), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource125() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420191), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource126() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420284), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource127() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420243), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource128() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420080), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource129() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420054), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource130() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420036), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource131() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420157), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource132() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420112), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource133() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420110), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Icon IconResource134() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679419949), resourceCulture);
		return ((System.Drawing.Icon)(aux));
	}

	internal static System.Drawing.Icon IconResource135() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679419933), resourceCulture);
		return ((System.Drawing.Icon)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource136() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420020), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource137() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420004), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource138() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679419994), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource139() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679419978), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource140() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420862), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource141() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420816), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource142() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420800), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource143() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420912), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}

	internal static System.Drawing.Bitmap BitmapResource144() {
		object aux = GetResourceManager().GetObject(StringTable.aip(679420926), resourceCulture);
		return ((System.Drawing.Bitmap)(aux));
	}
}
