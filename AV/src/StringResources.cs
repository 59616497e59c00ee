using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Timers;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
internal sealed class StringResources
{
	private static ResourceManager resourceManager;

	private static CultureInfo resourceCulture;

	internal StringResources()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		bool flag = resourceManager == null;
		if (flag)
		{
			resourceManager = new ResourceManager(StringTable.Get(679424353), typeof(StringResources).Assembly);
		}
		return resourceManager;
	}

	internal static CultureInfo GetCulture()
	{
		return resourceCulture;
	}

	internal static void SetCulture(CultureInfo culture)
	{
		resourceCulture = culture;
	}

	internal static string LocalizedText001()
	{
		return GetResourceManager().GetString(StringTable.Get(679424348), resourceCulture);
	}

	internal static string LocalizedText002()
	{
		return GetResourceManager().GetString(StringTable.Get(679424252), resourceCulture);
	}

	internal static string LocalizedText003()
	{
		return GetResourceManager().GetString(StringTable.Get(679424198), resourceCulture);
	}

	internal static string LocalizedText004()
	{
		return GetResourceManager().GetString(StringTable.Get(679424061), resourceCulture);
	}

	internal static string LocalizedText005()
	{
		return GetResourceManager().GetString(StringTable.Get(679424021), resourceCulture);
	}

	internal static string LocalizedText006()
	{
		return GetResourceManager().GetString(StringTable.Get(679424031), resourceCulture);
	}

	internal static string LocalizedText007()
	{
		return GetResourceManager().GetString(StringTable.Get(679424013), resourceCulture);
	}

	internal static string LocalizedText008()
	{
		return GetResourceManager().GetString(StringTable.Get(679424120), resourceCulture);
	}

	internal static string LocalizedText009()
	{
		return GetResourceManager().GetString(StringTable.Get(679424067), resourceCulture);
	}

	internal static string LocalizedText010()
	{
		return GetResourceManager().GetString(StringTable.Get(679424915), resourceCulture);
	}

	internal static string LocalizedText011()
	{
		return GetResourceManager().GetString(StringTable.Get(679425001), resourceCulture);
	}

	internal static string LocalizedText012()
	{
		return GetResourceManager().GetString(StringTable.Get(679424807), resourceCulture);
	}

	internal static string LocalizedText013()
	{
		return GetResourceManager().GetString(StringTable.Get(679424885), resourceCulture);
	}

	internal static string LocalizedText014()
	{
		return GetResourceManager().GetString(StringTable.Get(679424894), resourceCulture);
	}

	internal static string LocalizedText015()
	{
		return GetResourceManager().GetString(StringTable.Get(679424840), resourceCulture);
	}

	internal static string LocalizedText016()
	{
		return GetResourceManager().GetString(StringTable.Get(679424650), resourceCulture);
	}

	internal static string LocalizedText017()
	{
		return GetResourceManager().GetString(StringTable.Get(679424630), resourceCulture);
	}

	internal static string LocalizedText018()
	{
		return GetResourceManager().GetString(StringTable.Get(679424601), resourceCulture);
	}

	internal static string LocalizedText019()
	{
		return GetResourceManager().GetString(StringTable.Get(679425466), resourceCulture);
	}

	internal static string LocalizedText020()
	{
		return GetResourceManager().GetString(StringTable.Get(679474391), resourceCulture);
	}

	internal static string LocalizedText021()
	{
		return GetResourceManager().GetString(StringTable.Get(679463069), resourceCulture);
	}

	internal static string LocalizedText022()
	{
		return GetResourceManager().GetString(StringTable.Get(679476654), resourceCulture);
	}

	internal static string LocalizedText023()
	{
		return GetResourceManager().GetString(StringTable.Get(679476639), resourceCulture);
	}

	internal static string LocalizedText024()
	{
		return GetResourceManager().GetString(StringTable.Get(679472010), resourceCulture);
	}

	internal static string LocalizedText025()
	{
		return GetResourceManager().GetString(StringTable.Get(679451241), resourceCulture);
	}

	internal static string LocalizedText026()
	{
		return GetResourceManager().GetString(StringTable.Get(679452085), resourceCulture);
	}

	internal static string LocalizedText027()
	{
		return GetResourceManager().GetString(StringTable.Get(679423428), resourceCulture);
	}

	internal static string LocalizedText028()
	{
		return GetResourceManager().GetString(StringTable.Get(679472036), resourceCulture);
	}

	internal static string LocalizedText029()
	{
		return GetResourceManager().GetString(StringTable.Get(679425449), resourceCulture);
	}

	internal static string LocalizedText030()
	{
		return GetResourceManager().GetString(StringTable.Get(679450353), resourceCulture);
	}

	internal static string LocalizedText031()
	{
		return GetResourceManager().GetString(StringTable.Get(679449601), resourceCulture);
	}

	internal static string LocalizedText032()
	{
		return GetResourceManager().GetString(StringTable.Get(679472022), resourceCulture);
	}

	internal static string LocalizedText033()
	{
		return GetResourceManager().GetString(StringTable.Get(679461848), resourceCulture);
	}

	internal static string LocalizedText034()
	{
		return GetResourceManager().GetString(StringTable.Get(679463420), resourceCulture);
	}

	internal static string LocalizedText035()
	{
		return GetResourceManager().GetString(StringTable.Get(679470591), resourceCulture);
	}

	internal static string LocalizedText036()
	{
		return GetResourceManager().GetString(StringTable.Get(679451202), resourceCulture);
	}

	internal static string LocalizedText037()
	{
		return GetResourceManager().GetString(StringTable.Get(679462441), resourceCulture);
	}

	internal static string LocalizedText038()
	{
		return GetResourceManager().GetString(StringTable.Get(679450336), resourceCulture);
	}

	internal static string LocalizedText039()
	{
		return GetResourceManager().GetString(StringTable.Get(679450322), resourceCulture);
	}

	internal static string LocalizedText040()
	{
		return GetResourceManager().GetString(StringTable.Get(679420484), resourceCulture);
	}

	internal static string LocalizedText041()
	{
		return GetResourceManager().GetString(StringTable.Get(679423290), resourceCulture);
	}

	internal static string LocalizedText042()
	{
		return GetResourceManager().GetString(StringTable.Get(679425435), resourceCulture);
	}

	internal static string LocalizedText043()
	{
		return GetResourceManager().GetString(StringTable.Get(679425414), resourceCulture);
	}

	internal static string LocalizedText044()
	{
		return GetResourceManager().GetString(StringTable.Get(679425532), resourceCulture);
	}

	internal static string LocalizedText045()
	{
		return GetResourceManager().GetString(StringTable.Get(679425518), resourceCulture);
	}

	internal static string LocalizedText046()
	{
		return GetResourceManager().GetString(StringTable.Get(679472801), resourceCulture);
	}

	internal static string LocalizedText047()
	{
		return GetResourceManager().GetString(StringTable.Get(679425478), resourceCulture);
	}

	internal static string LocalizedText048()
	{
		return GetResourceManager().GetString(StringTable.Get(679425333), resourceCulture);
	}

	internal static string LocalizedText049()
	{
		return GetResourceManager().GetString(StringTable.Get(679425320), resourceCulture);
	}

	internal static string LocalizedText050()
	{
		return GetResourceManager().GetString(StringTable.Get(679425308), resourceCulture);
	}

	internal static string LocalizedText051()
	{
		return GetResourceManager().GetString(StringTable.Get(679425397), resourceCulture);
	}

	internal static string LocalizedText052()
	{
		return GetResourceManager().GetString(StringTable.Get(679425383), resourceCulture);
	}

	internal static string LocalizedText053()
	{
		return GetResourceManager().GetString(StringTable.Get(679425366), resourceCulture);
	}

	internal static string LocalizedText054()
	{
		return GetResourceManager().GetString(StringTable.Get(679425347), resourceCulture);
	}

	internal static string LocalizedText055()
	{
		return GetResourceManager().GetString(StringTable.Get(679425203), resourceCulture);
	}

	internal static string LocalizedText056()
	{
		return GetResourceManager().GetString(StringTable.Get(679473042), resourceCulture);
	}

	internal static string LocalizedText057()
	{
		return GetResourceManager().GetString(StringTable.Get(679425252), resourceCulture);
	}

	internal static string LocalizedText058()
	{
		return GetResourceManager().GetString(StringTable.Get(679425245), resourceCulture);
	}

	internal static string LocalizedText059()
	{
		return GetResourceManager().GetString(StringTable.Get(679425072), resourceCulture);
	}

	internal static string LocalizedText060()
	{
		return GetResourceManager().GetString(StringTable.Get(679425040), resourceCulture);
	}

	internal static string LocalizedText061()
	{
		return GetResourceManager().GetString(StringTable.Get(679425053), resourceCulture);
	}

	internal static string LocalizedText062()
	{
		return GetResourceManager().GetString(StringTable.Get(679425139), resourceCulture);
	}

	internal static string LocalizedText063()
	{
		return GetResourceManager().GetString(StringTable.Get(679425122), resourceCulture);
	}

	internal static string LocalizedText064()
	{
		return GetResourceManager().GetString(StringTable.Get(679425102), resourceCulture);
	}

	internal static string LocalizedText065()
	{
		return GetResourceManager().GetString(StringTable.Get(679425980), resourceCulture);
	}

	internal static string LocalizedText066()
	{
		return GetResourceManager().GetString(StringTable.Get(679425961), resourceCulture);
	}

	internal static string LocalizedText067()
	{
		return GetResourceManager().GetString(StringTable.Get(679425926), resourceCulture);
	}

	internal static string LocalizedText068()
	{
		return GetResourceManager().GetString(StringTable.Get(679426045), resourceCulture);
	}

	internal static string LocalizedText069()
	{
		return GetResourceManager().GetString(StringTable.Get(679425998), resourceCulture);
	}

	internal static string LocalizedText070()
	{
		return GetResourceManager().GetString(StringTable.Get(679425839), resourceCulture);
	}

	internal static string LocalizedText071()
	{
		return GetResourceManager().GetString(StringTable.Get(679425816), resourceCulture);
	}

	internal static string LocalizedText072()
	{
		return GetResourceManager().GetString(StringTable.Get(679425800), resourceCulture);
	}

	internal static string LocalizedText073()
	{
		return GetResourceManager().GetString(StringTable.Get(679425910), resourceCulture);
	}

	internal static string LocalizedText074()
	{
		return GetResourceManager().GetString(StringTable.Get(679425702), resourceCulture);
	}

	internal static string LocalizedText075()
	{
		return GetResourceManager().GetString(StringTable.Get(679425748), resourceCulture);
	}

	internal static string LocalizedText076()
	{
		return GetResourceManager().GetString(StringTable.Get(679425731), resourceCulture);
	}

	internal static string LocalizedText077()
	{
		return GetResourceManager().GetString(StringTable.Get(679425594), resourceCulture);
	}

	internal static string LocalizedText078()
	{
		return GetResourceManager().GetString(StringTable.Get(679425648), resourceCulture);
	}

	internal static string LocalizedText079()
	{
		return GetResourceManager().GetString(StringTable.Get(679425620), resourceCulture);
	}

	internal static string LocalizedText080()
	{
		return GetResourceManager().GetString(StringTable.Get(679426482), resourceCulture);
	}

	internal static string LocalizedText081()
	{
		return GetResourceManager().GetString(StringTable.Get(679426478), resourceCulture);
	}

	internal static string LocalizedText082()
	{
		return GetResourceManager().GetString(StringTable.Get(679426552), resourceCulture);
	}

	internal static string LocalizedText083()
	{
		return GetResourceManager().GetString(StringTable.Get(679426535), resourceCulture);
	}

	internal static string LocalizedText084()
	{
		return GetResourceManager().GetString(StringTable.Get(679426512), resourceCulture);
	}

	internal static string LocalizedText085()
	{
		return GetResourceManager().GetString(StringTable.Get(679426332), resourceCulture);
	}

	internal static string LocalizedText086()
	{
		return GetResourceManager().GetString(StringTable.Get(679452961), resourceCulture);
	}

	internal static string LocalizedText087()
	{
		return GetResourceManager().GetString(StringTable.Get(679453134), resourceCulture);
	}

	internal static string LocalizedText088()
	{
		return GetResourceManager().GetString(StringTable.Get(679452863), resourceCulture);
	}

	internal static string LocalizedText089()
	{
		return GetResourceManager().GetString(StringTable.Get(679452974), resourceCulture);
	}

	internal static string LocalizedText090()
	{
		return GetResourceManager().GetString(StringTable.Get(679426316), resourceCulture);
	}

	internal static string LocalizedText091()
	{
		return GetResourceManager().GetString(StringTable.Get(679426406), resourceCulture);
	}

	internal static string LocalizedText092()
	{
		return GetResourceManager().GetString(StringTable.Get(679426368), resourceCulture);
	}

	internal static string LocalizedText093()
	{
		return GetResourceManager().GetString(StringTable.Get(679426210), resourceCulture);
	}

	internal static string LocalizedText094()
	{
		return GetResourceManager().GetString(StringTable.Get(679426290), resourceCulture);
	}

	internal static string LocalizedText095()
	{
		return GetResourceManager().GetString(StringTable.Get(679426262), resourceCulture);
	}

	internal static string LocalizedText096()
	{
		return GetResourceManager().GetString(StringTable.Get(679426091), resourceCulture);
	}

	internal static string LocalizedText097()
	{
		return GetResourceManager().GetString(StringTable.Get(679426073), resourceCulture);
	}

	internal static string LocalizedText098()
	{
		return GetResourceManager().GetString(StringTable.Get(679426062), resourceCulture);
	}

	internal static string LocalizedText099()
	{
		return GetResourceManager().GetString(StringTable.Get(679426152), resourceCulture);
	}

	internal static string LocalizedText100()
	{
		return GetResourceManager().GetString(StringTable.Get(679426113), resourceCulture);
	}

	internal static string LocalizedText101()
	{
		return GetResourceManager().GetString(StringTable.Get(679427003), resourceCulture);
	}

	internal static string LocalizedText102()
	{
		return GetResourceManager().GetString(StringTable.Get(679426961), resourceCulture);
	}

	internal static string LocalizedText103()
	{
		return GetResourceManager().GetString(StringTable.Get(679426959), resourceCulture);
	}

	internal static string LocalizedText104()
	{
		return GetResourceManager().GetString(StringTable.Get(679427050), resourceCulture);
	}

	internal static string LocalizedText105()
	{
		return GetResourceManager().GetString(StringTable.Get(679427010), resourceCulture);
	}

	internal static string LocalizedText106()
	{
		return GetResourceManager().GetString(StringTable.Get(679426879), resourceCulture);
	}

	internal static string LocalizedText107()
	{
		return GetResourceManager().GetString(StringTable.Get(679426836), resourceCulture);
	}

	internal static string LocalizedText108()
	{
		return GetResourceManager().GetString(StringTable.Get(679426830), resourceCulture);
	}

	internal static string LocalizedText109()
	{
		return GetResourceManager().GetString(StringTable.Get(679426923), resourceCulture);
	}

	internal static string LocalizedText110()
	{
		return GetResourceManager().GetString(StringTable.Get(679426884), resourceCulture);
	}

	internal static string LocalizedText111()
	{
		return GetResourceManager().GetString(StringTable.Get(679426722), resourceCulture);
	}

	internal static string LocalizedText112()
	{
		return GetResourceManager().GetString(StringTable.Get(679426689), resourceCulture);
	}

	internal static string LocalizedText113()
	{
		return GetResourceManager().GetString(StringTable.Get(679426810), resourceCulture);
	}

	internal static string LocalizedText114()
	{
		return GetResourceManager().GetString(StringTable.Get(679426597), resourceCulture);
	}

	internal static string LocalizedText115()
	{
		return GetResourceManager().GetString(StringTable.Get(679426679), resourceCulture);
	}

	internal static string LocalizedText116()
	{
		return GetResourceManager().GetString(StringTable.Get(679426628), resourceCulture);
	}

	internal static string LocalizedText117()
	{
		return GetResourceManager().GetString(StringTable.Get(679427583), resourceCulture);
	}

	internal static string LocalizedText118()
	{
		return GetResourceManager().GetString(StringTable.Get(679427378), resourceCulture);
	}

	internal static string LocalizedText119()
	{
		return GetResourceManager().GetString(StringTable.Get(679427359), resourceCulture);
	}

	internal static string LocalizedText120()
	{
		return GetResourceManager().GetString(StringTable.Get(679427439), resourceCulture);
	}

	internal static string LocalizedText121()
	{
		return GetResourceManager().GetString(StringTable.Get(679427256), resourceCulture);
	}

	internal static string LocalizedText122()
	{
		return GetResourceManager().GetString(StringTable.Get(679427210), resourceCulture);
	}

	internal static string LocalizedText123()
	{
		return GetResourceManager().GetString(StringTable.Get(679427288), resourceCulture);
	}

	internal static string LocalizedText124()
	{
		return GetResourceManager().GetString(StringTable.Get(679427184), resourceCulture);
	}

	internal static string LocalizedText125()
	{
		return GetResourceManager().GetString(StringTable.Get(679427162), resourceCulture);
	}

	internal static string LocalizedText126()
	{
		return GetResourceManager().GetString(StringTable.Get(679428003), resourceCulture);
	}

	internal static string LocalizedText127()
	{
		return GetResourceManager().GetString(StringTable.Get(679428068), resourceCulture);
	}

	internal static string LocalizedText128()
	{
		return GetResourceManager().GetString(StringTable.Get(679427867), resourceCulture);
	}

	internal static string LocalizedText129()
	{
		return GetResourceManager().GetString(StringTable.Get(679427924), resourceCulture);
	}

	internal static string LocalizedText130()
	{
		return GetResourceManager().GetString(StringTable.Get(679427736), resourceCulture);
	}

	internal static string LocalizedText131()
	{
		return GetResourceManager().GetString(StringTable.Get(679427802), resourceCulture);
	}

	internal static string LocalizedText132()
	{
		return GetResourceManager().GetString(StringTable.Get(679427610), resourceCulture);
	}

	internal static string LocalizedText133()
	{
		return GetResourceManager().GetString(StringTable.Get(679427679), resourceCulture);
	}

	internal static string LocalizedText134()
	{
		return GetResourceManager().GetString(StringTable.Get(679412096), resourceCulture);
	}

	internal static string LocalizedText135()
	{
		return GetResourceManager().GetString(StringTable.Get(679412186), resourceCulture);
	}

	internal static string LocalizedText136()
	{
		return GetResourceManager().GetString(StringTable.Get(679411987), resourceCulture);
	}

	internal static string LocalizedText137()
	{
		return GetResourceManager().GetString(StringTable.Get(679412085), resourceCulture);
	}

	internal static string LocalizedText138()
	{
		return GetResourceManager().GetString(StringTable.Get(679412054), resourceCulture);
	}

	internal static string LocalizedText139()
	{
		return GetResourceManager().GetString(StringTable.Get(679411899), resourceCulture);
	}

	internal static string LocalizedText140()
	{
		return GetResourceManager().GetString(StringTable.Get(679411871), resourceCulture);
	}

	internal static string LocalizedText141()
	{
		return GetResourceManager().GetString(StringTable.Get(679411938), resourceCulture);
	}

	internal static string LocalizedText142()
	{
		return GetResourceManager().GetString(StringTable.Get(679411912), resourceCulture);
	}

	internal static string LocalizedText143()
	{
		return GetResourceManager().GetString(StringTable.Get(679411769), resourceCulture);
	}

	internal static string LocalizedText144()
	{
		return GetResourceManager().GetString(StringTable.Get(679411748), resourceCulture);
	}

	internal static string LocalizedText145()
	{
		return GetResourceManager().GetString(StringTable.Get(679411715), resourceCulture);
	}

	internal static string LocalizedText146()
	{
		return GetResourceManager().GetString(StringTable.Get(679411727), resourceCulture);
	}

	internal static string LocalizedText147()
	{
		return GetResourceManager().GetString(StringTable.Get(679411830), resourceCulture);
	}

	internal static string LocalizedText148()
	{
		return GetResourceManager().GetString(StringTable.Get(679412645), resourceCulture);
	}

	internal static string LocalizedText149()
	{
		return GetResourceManager().GetString(StringTable.Get(679412652), resourceCulture);
	}

	internal static string LocalizedText150()
	{
		return GetResourceManager().GetString(StringTable.Get(679412611), resourceCulture);
	}

	internal static string LocalizedText151()
	{
		return GetResourceManager().GetString(StringTable.Get(679412733), resourceCulture);
	}

	internal static string LocalizedText152()
	{
		return GetResourceManager().GetString(StringTable.Get(679412697), resourceCulture);
	}

	internal static string LocalizedText153()
	{
		return GetResourceManager().GetString(StringTable.Get(679412534), resourceCulture);
	}

	internal static string LocalizedText154()
	{
		return GetResourceManager().GetString(StringTable.Get(679412504), resourceCulture);
	}

	internal static string LocalizedText155()
	{
		return GetResourceManager().GetString(StringTable.Get(679412494), resourceCulture);
	}

	internal static string LocalizedText156()
	{
		return GetResourceManager().GetString(StringTable.Get(679412583), resourceCulture);
	}

	internal static string LocalizedText157()
	{
		return GetResourceManager().GetString(StringTable.Get(679412554), resourceCulture);
	}

	internal static string LocalizedText158()
	{
		return GetResourceManager().GetString(StringTable.Get(679412370), resourceCulture);
	}

	internal static string LocalizedText159()
	{
		return GetResourceManager().GetString(StringTable.Get(679412468), resourceCulture);
	}

	internal static string LocalizedText160()
	{
		return GetResourceManager().GetString(StringTable.Get(679412432), resourceCulture);
	}

	internal static string LocalizedText161()
	{
		return GetResourceManager().GetString(StringTable.Get(679412260), resourceCulture);
	}

	internal static string LocalizedText162()
	{
		return GetResourceManager().GetString(StringTable.Get(679412230), resourceCulture);
	}

	internal static string LocalizedText163()
	{
		return GetResourceManager().GetString(StringTable.Get(679412329), resourceCulture);
	}

	internal static string LocalizedText164()
	{
		return GetResourceManager().GetString(StringTable.Get(679412308), resourceCulture);
	}

	internal static string LocalizedText165()
	{
		return GetResourceManager().GetString(StringTable.Get(679412293), resourceCulture);
	}

	internal static string LocalizedText166()
	{
		return GetResourceManager().GetString(StringTable.Get(679413181), resourceCulture);
	}

	internal static string LocalizedText167()
	{
		return GetResourceManager().GetString(StringTable.Get(679413136), resourceCulture);
	}

	internal static string LocalizedText168()
	{
		return GetResourceManager().GetString(StringTable.Get(679413126), resourceCulture);
	}

	internal static string LocalizedText169()
	{
		return GetResourceManager().GetString(StringTable.Get(679413230), resourceCulture);
	}

	internal static string LocalizedText170()
	{
		return GetResourceManager().GetString(StringTable.Get(679413053), resourceCulture);
	}

	internal static string LocalizedText171()
	{
		return GetResourceManager().GetString(StringTable.Get(679412996), resourceCulture);
	}

	internal static string LocalizedText172()
	{
		return GetResourceManager().GetString(StringTable.Get(679413101), resourceCulture);
	}

	internal static string LocalizedText173()
	{
		return GetResourceManager().GetString(StringTable.Get(679413070), resourceCulture);
	}

	internal static string LocalizedText174()
	{
		return GetResourceManager().GetString(StringTable.Get(679412898), resourceCulture);
	}

	internal static string LocalizedText175()
	{
		return GetResourceManager().GetString(StringTable.Get(679412889), resourceCulture);
	}

	internal static string LocalizedText176()
	{
		return GetResourceManager().GetString(StringTable.Get(679412954), resourceCulture);
	}

	internal static string LocalizedText177()
	{
		return GetResourceManager().GetString(StringTable.Get(679412755), resourceCulture);
	}

	internal static string LocalizedText178()
	{
		return GetResourceManager().GetString(StringTable.Get(679412816), resourceCulture);
	}

	internal static string LocalizedText179()
	{
		return GetResourceManager().GetString(StringTable.Get(679413633), resourceCulture);
	}

	internal static string LocalizedText180()
	{
		return GetResourceManager().GetString(StringTable.Get(679413710), resourceCulture);
	}

	internal static string LocalizedText181()
	{
		return GetResourceManager().GetString(StringTable.Get(679413510), resourceCulture);
	}

	internal static string LocalizedText182()
	{
		return GetResourceManager().GetString(StringTable.Get(679413574), resourceCulture);
	}

	internal static string LocalizedText183()
	{
		return GetResourceManager().GetString(StringTable.Get(679413488), resourceCulture);
	}

	internal static string LocalizedText184()
	{
		return GetResourceManager().GetString(StringTable.Get(679413302), resourceCulture);
	}

	internal static string LocalizedText185()
	{
		return GetResourceManager().GetString(StringTable.Get(679413366), resourceCulture);
	}

	internal static string LocalizedText186()
	{
		return GetResourceManager().GetString(StringTable.Get(679414198), resourceCulture);
	}

	internal static string LocalizedText187()
	{
		return GetResourceManager().GetString(StringTable.Get(679414266), resourceCulture);
	}

	internal static string LocalizedText188()
	{
		return GetResourceManager().GetString(StringTable.Get(679414076), resourceCulture);
	}

	internal static string LocalizedText189()
	{
		return GetResourceManager().GetString(StringTable.Get(679414143), resourceCulture);
	}

	internal static string LocalizedText190()
	{
		return GetResourceManager().GetString(StringTable.Get(679413951), resourceCulture);
	}

	internal static string LocalizedText191()
	{
		return GetResourceManager().GetString(StringTable.Get(679413992), resourceCulture);
	}

	internal static string LocalizedText192()
	{
		return GetResourceManager().GetString(StringTable.Get(679413983), resourceCulture);
	}

	internal static string LocalizedText193()
	{
		return GetResourceManager().GetString(StringTable.Get(679413784), resourceCulture);
	}

	internal static string LocalizedText194()
	{
		return GetResourceManager().GetString(StringTable.Get(679413862), resourceCulture);
	}

	internal static string LocalizedText195()
	{
		return GetResourceManager().GetString(StringTable.Get(679413836), resourceCulture);
	}

	internal static string LocalizedText196()
	{
		return GetResourceManager().GetString(StringTable.Get(679414686), resourceCulture);
	}

	internal static string LocalizedText197()
	{
		return GetResourceManager().GetString(StringTable.Get(679414740), resourceCulture);
	}

	internal static string LocalizedText198()
	{
		return GetResourceManager().GetString(StringTable.Get(679414550), resourceCulture);
	}

	internal static string LocalizedText199()
	{
		return GetResourceManager().GetString(StringTable.Get(679414635), resourceCulture);
	}

	internal static string LocalizedText200()
	{
		return GetResourceManager().GetString(StringTable.Get(679414417), resourceCulture);
	}

	internal static string LocalizedText201()
	{
		return GetResourceManager().GetString(StringTable.Get(679414485), resourceCulture);
	}

	internal static string LocalizedText202()
	{
		return GetResourceManager().GetString(StringTable.Get(679414314), resourceCulture);
	}

	internal static string LocalizedText203()
	{
		return GetResourceManager().GetString(StringTable.Get(679414385), resourceCulture);
	}

	internal static string LocalizedText204()
	{
		return GetResourceManager().GetString(StringTable.Get(679415230), resourceCulture);
	}

	internal static string LocalizedText205()
	{
		return GetResourceManager().GetString(StringTable.Get(679415232), resourceCulture);
	}

	internal static string LocalizedText206()
	{
		return GetResourceManager().GetString(StringTable.Get(679415133), resourceCulture);
	}

	internal static string LocalizedText207()
	{
		return GetResourceManager().GetString(StringTable.Get(679415020), resourceCulture);
	}

	internal static string LocalizedText208()
	{
		return GetResourceManager().GetString(StringTable.Get(679414811), resourceCulture);
	}

	internal static string LocalizedText209()
	{
		return GetResourceManager().GetString(StringTable.Get(679414886), resourceCulture);
	}

	internal static string LocalizedText210()
	{
		return GetResourceManager().GetString(StringTable.Get(679415734), resourceCulture);
	}

	internal static string LocalizedText211()
	{
		return GetResourceManager().GetString(StringTable.Get(679415700), resourceCulture);
	}

	internal static string LocalizedText212()
	{
		return GetResourceManager().GetString(StringTable.Get(679415789), resourceCulture);
	}

	internal static string LocalizedText213()
	{
		return GetResourceManager().GetString(StringTable.Get(679415751), resourceCulture);
	}

	internal static string LocalizedText214()
	{
		return GetResourceManager().GetString(StringTable.Get(679415572), resourceCulture);
	}

	internal static string LocalizedText215()
	{
		return GetResourceManager().GetString(StringTable.Get(679415677), resourceCulture);
	}

	internal static string LocalizedText216()
	{
		return GetResourceManager().GetString(StringTable.Get(679415482), resourceCulture);
	}

	internal static string LocalizedText217()
	{
		return GetResourceManager().GetString(StringTable.Get(679415436), resourceCulture);
	}

	internal static string LocalizedText218()
	{
		return GetResourceManager().GetString(StringTable.Get(679415493), resourceCulture);
	}

	internal static string LocalizedText219()
	{
		return GetResourceManager().GetString(StringTable.Get(679415313), resourceCulture);
	}

	internal static string LocalizedText220()
	{
		return GetResourceManager().GetString(StringTable.Get(679415416), resourceCulture);
	}

	internal static string LocalizedText221()
	{
		return GetResourceManager().GetString(StringTable.Get(679415360), resourceCulture);
	}

	internal static string LocalizedText222()
	{
		return GetResourceManager().GetString(StringTable.Get(679416221), resourceCulture);
	}

	internal static string LocalizedText223()
	{
		return GetResourceManager().GetString(StringTable.Get(679416296), resourceCulture);
	}

	internal static string LocalizedText224()
	{
		return GetResourceManager().GetString(StringTable.Get(679416092), resourceCulture);
	}

	internal static string LocalizedText225()
	{
		return GetResourceManager().GetString(StringTable.Get(679415994), resourceCulture);
	}

	internal static string LocalizedText226()
	{
		return GetResourceManager().GetString(StringTable.Get(679415939), resourceCulture);
	}

	internal static string LocalizedText227()
	{
		return GetResourceManager().GetString(StringTable.Get(679416011), resourceCulture);
	}

	internal static string LocalizedText228()
	{
		return GetResourceManager().GetString(StringTable.Get(679415831), resourceCulture);
	}

	internal static string LocalizedText229()
	{
		return GetResourceManager().GetString(StringTable.Get(679415916), resourceCulture);
	}

	internal static string LocalizedText230()
	{
		return GetResourceManager().GetString(StringTable.Get(679416736), resourceCulture);
	}

	internal static string LocalizedText231()
	{
		return GetResourceManager().GetString(StringTable.Get(679416825), resourceCulture);
	}

	internal static string LocalizedText232()
	{
		return GetResourceManager().GetString(StringTable.Get(679416781), resourceCulture);
	}

	internal static string LocalizedText233()
	{
		return GetResourceManager().GetString(StringTable.Get(679416600), resourceCulture);
	}

	internal static string LocalizedText234()
	{
		return GetResourceManager().GetString(StringTable.Get(679416686), resourceCulture);
	}

	internal static string LocalizedText235()
	{
		return GetResourceManager().GetString(StringTable.Get(679416480), resourceCulture);
	}

	internal static string LocalizedText236()
	{
		return GetResourceManager().GetString(StringTable.Get(679416565), resourceCulture);
	}

	internal static string LocalizedText237()
	{
		return GetResourceManager().GetString(StringTable.Get(679416524), resourceCulture);
	}

	internal static string LocalizedText238()
	{
		return GetResourceManager().GetString(StringTable.Get(679416438), resourceCulture);
	}

	internal static string LocalizedText239()
	{
		return GetResourceManager().GetString(StringTable.Get(679416396), resourceCulture);
	}

	internal static string LocalizedText240()
	{
		return GetResourceManager().GetString(StringTable.Get(679417335), resourceCulture);
	}

	internal static string LocalizedText241()
	{
		return GetResourceManager().GetString(StringTable.Get(679417305), resourceCulture);
	}

	internal static string LocalizedText242()
	{
		return GetResourceManager().GetString(StringTable.Get(679417150), resourceCulture);
	}

	internal static string LocalizedText243()
	{
		return GetResourceManager().GetString(StringTable.Get(679417202), resourceCulture);
	}

	internal static string LocalizedText244()
	{
		return GetResourceManager().GetString(StringTable.Get(679417009), resourceCulture);
	}

	internal static string LocalizedText245()
	{
		return GetResourceManager().GetString(StringTable.Get(679417000), resourceCulture);
	}

	internal static string LocalizedText246()
	{
		return GetResourceManager().GetString(StringTable.Get(679417064), resourceCulture);
	}

	internal static string LocalizedText247()
	{
		return GetResourceManager().GetString(StringTable.Get(679416873), resourceCulture);
	}

	internal static string LocalizedText248()
	{
		return GetResourceManager().GetString(StringTable.Get(679416924), resourceCulture);
	}

	internal static string LocalizedText249()
	{
		return GetResourceManager().GetString(StringTable.Get(679417739), resourceCulture);
	}

	internal static string LocalizedText250()
	{
		return GetResourceManager().GetString(StringTable.Get(679417806), resourceCulture);
	}

	internal static string LocalizedText251()
	{
		return GetResourceManager().GetString(StringTable.Get(679417704), resourceCulture);
	}

	internal static string LocalizedText252()
	{
		return GetResourceManager().GetString(StringTable.Get(679417516), resourceCulture);
	}

	internal static string LocalizedText253()
	{
		return GetResourceManager().GetString(StringTable.Get(679417599), resourceCulture);
	}

	internal static string LocalizedText254()
	{
		return GetResourceManager().GetString(StringTable.Get(679417361), resourceCulture);
	}

	internal static string LocalizedText255()
	{
		return GetResourceManager().GetString(StringTable.Get(679447788), resourceCulture);
	}

	internal static string LocalizedText256()
	{
		return GetResourceManager().GetString(StringTable.Get(679417373), resourceCulture);
	}

	internal static string LocalizedText257()
	{
		return GetResourceManager().GetString(StringTable.Get(679448301), resourceCulture);
	}

	internal static string LocalizedText258()
	{
		return GetResourceManager().GetString(StringTable.Get(679417358), resourceCulture);
	}

	internal static string LocalizedText259()
	{
		return GetResourceManager().GetString(StringTable.Get(679417439), resourceCulture);
	}

	internal static string LocalizedText260()
	{
		return GetResourceManager().GetString(StringTable.Get(679418302), resourceCulture);
	}

	internal static string LocalizedText261()
	{
		return GetResourceManager().GetString(StringTable.Get(679418270), resourceCulture);
	}

	internal static string LocalizedText262()
	{
		return GetResourceManager().GetString(StringTable.Get(679418321), resourceCulture);
	}

	internal static string LocalizedText263()
	{
		return GetResourceManager().GetString(StringTable.Get(679418304), resourceCulture);
	}

	internal static string LocalizedText264()
	{
		return GetResourceManager().GetString(StringTable.Get(679474602), resourceCulture);
	}

	internal static string LocalizedText265()
	{
		return GetResourceManager().GetString(StringTable.Get(679418163), resourceCulture);
	}

	internal static string LocalizedText266()
	{
		return GetResourceManager().GetString(StringTable.Get(679418151), resourceCulture);
	}

	internal static string LocalizedText267()
	{
		return GetResourceManager().GetString(StringTable.Get(679418134), resourceCulture);
	}

	internal static string LocalizedText268()
	{
		return GetResourceManager().GetString(StringTable.Get(679418124), resourceCulture);
	}

	internal static string LocalizedText269()
	{
		return GetResourceManager().GetString(StringTable.Get(679418211), resourceCulture);
	}

	internal static string LocalizedText270()
	{
		return GetResourceManager().GetString(StringTable.Get(679418203), resourceCulture);
	}

	internal static string LocalizedText271()
	{
		return GetResourceManager().GetString(StringTable.Get(679418187), resourceCulture);
	}

	internal static string LocalizedText272()
	{
		return GetResourceManager().GetString(StringTable.Get(679418045), resourceCulture);
	}

	internal static string LocalizedText273()
	{
		return GetResourceManager().GetString(StringTable.Get(679452270), resourceCulture);
	}

	internal static string LocalizedText274()
	{
		return GetResourceManager().GetString(StringTable.Get(679418026), resourceCulture);
	}

	internal static string LocalizedText275()
	{
		return GetResourceManager().GetString(StringTable.Get(679418087), resourceCulture);
	}

	internal static string LocalizedText276()
	{
		return GetResourceManager().GetString(StringTable.Get(679418051), resourceCulture);
	}

	internal static string LocalizedText277()
	{
		return GetResourceManager().GetString(StringTable.Get(679417917), resourceCulture);
	}

	internal static string LocalizedText278()
	{
		return GetResourceManager().GetString(StringTable.Get(679417878), resourceCulture);
	}

	internal static string LocalizedText279()
	{
		return GetResourceManager().GetString(StringTable.Get(679417867), resourceCulture);
	}

	internal static string LocalizedText280()
	{
		return GetResourceManager().GetString(StringTable.Get(679417954), resourceCulture);
	}

	internal static string LocalizedText281()
	{
		return GetResourceManager().GetString(StringTable.Get(679417938), resourceCulture);
	}

	internal static string LocalizedText282()
	{
		return GetResourceManager().GetString(StringTable.Get(679417922), resourceCulture);
	}

	internal static string LocalizedText283()
	{
		return GetResourceManager().GetString(StringTable.Get(679418796), resourceCulture);
	}

	internal static string LocalizedText284()
	{
		return GetResourceManager().GetString(StringTable.Get(679418763), resourceCulture);
	}

	internal static string LocalizedText285()
	{
		return GetResourceManager().GetString(StringTable.Get(679418842), resourceCulture);
	}

	internal static string LocalizedText286()
	{
		return GetResourceManager().GetString(StringTable.Get(679418664), resourceCulture);
	}

	internal static string LocalizedText287()
	{
		return GetResourceManager().GetString(StringTable.Get(679418722), resourceCulture);
	}

	internal static string LocalizedText288()
	{
		return GetResourceManager().GetString(StringTable.Get(679418692), resourceCulture);
	}

	internal static string LocalizedText289()
	{
		return GetResourceManager().GetString(StringTable.Get(679418534), resourceCulture);
	}

	internal static string LocalizedText290()
	{
		return GetResourceManager().GetString(StringTable.Get(679418500), resourceCulture);
	}

	internal static string LocalizedText291()
	{
		return GetResourceManager().GetString(StringTable.Get(679418597), resourceCulture);
	}

	internal static string LocalizedText292()
	{
		return GetResourceManager().GetString(StringTable.Get(679418573), resourceCulture);
	}

	internal static string LocalizedText293()
	{
		return GetResourceManager().GetString(StringTable.Get(679418383), resourceCulture);
	}

	internal static string LocalizedText294()
	{
		return GetResourceManager().GetString(StringTable.Get(679418436), resourceCulture);
	}

	internal static string LocalizedText295()
	{
		return GetResourceManager().GetString(StringTable.Get(679419283), resourceCulture);
	}

	internal static string LocalizedText296()
	{
		return GetResourceManager().GetString(StringTable.Get(679419278), resourceCulture);
	}

	internal static string LocalizedText297()
	{
		return GetResourceManager().GetString(StringTable.Get(679419375), resourceCulture);
	}

	internal static string LocalizedText298()
	{
		return GetResourceManager().GetString(StringTable.Get(679419334), resourceCulture);
	}

	internal static string LocalizedText299()
	{
		return GetResourceManager().GetString(StringTable.Get(679419146), resourceCulture);
	}

	internal static string LocalizedText300()
	{
		return GetResourceManager().GetString(StringTable.Get(679419203), resourceCulture);
	}

	internal static string LocalizedText301()
	{
		return GetResourceManager().GetString(StringTable.Get(679419026), resourceCulture);
	}

	internal static string LocalizedText302()
	{
		return GetResourceManager().GetString(StringTable.Get(679419075), resourceCulture);
	}

	internal static string LocalizedText303()
	{
		return GetResourceManager().GetString(StringTable.Get(679418883), resourceCulture);
	}

	internal static string LocalizedText304()
	{
		return GetResourceManager().GetString(StringTable.Get(679418954), resourceCulture);
	}

	internal static string LocalizedText305()
	{
		return GetResourceManager().GetString(StringTable.Get(679419793), resourceCulture);
	}

	internal static string LocalizedText306()
	{
		return GetResourceManager().GetString(StringTable.Get(679419788), resourceCulture);
	}

	internal static string LocalizedText307()
	{
		return GetResourceManager().GetString(StringTable.Get(679419879), resourceCulture);
	}

	internal static string LocalizedText308()
	{
		return GetResourceManager().GetString(StringTable.Get(679419845), resourceCulture);
	}

	internal static string LocalizedText309()
	{
		return GetResourceManager().GetString(StringTable.Get(679419711), resourceCulture);
	}

	internal static string LocalizedText310()
	{
		return GetResourceManager().GetString(StringTable.Get(679419675), resourceCulture);
	}

	internal static string LocalizedText311()
	{
		return GetResourceManager().GetString(StringTable.Get(679419659), resourceCulture);
	}

	internal static string LocalizedText312()
	{
		return GetResourceManager().GetString(StringTable.Get(679419744), resourceCulture);
	}

	internal static string LocalizedText313()
	{
		return GetResourceManager().GetString(StringTable.Get(679419743), resourceCulture);
	}

	internal static string LocalizedText314()
	{
		return GetResourceManager().GetString(StringTable.Get(679419553), resourceCulture);
	}

	internal static string LocalizedText315()
	{
		return GetResourceManager().GetString(StringTable.Get(679419546), resourceCulture);
	}

	internal static string LocalizedText316()
	{
		return GetResourceManager().GetString(StringTable.Get(679419639), resourceCulture);
	}

	internal static string LocalizedText317()
	{
		return GetResourceManager().GetString(StringTable.Get(679419604), resourceCulture);
	}

	internal static string LocalizedText318()
	{
		return GetResourceManager().GetString(StringTable.Get(679419444), resourceCulture);
	}

	internal static string LocalizedText319()
	{
		return GetResourceManager().GetString(StringTable.Get(679419412), resourceCulture);
	}

	internal static string LocalizedText320()
	{
		return GetResourceManager().GetString(StringTable.Get(679419505), resourceCulture);
	}

	internal static string LocalizedText321()
	{
		return GetResourceManager().GetString(StringTable.Get(679419500), resourceCulture);
	}

	internal static string LocalizedText322()
	{
		return GetResourceManager().GetString(StringTable.Get(679436707), resourceCulture);
	}

	internal static string LocalizedText323()
	{
		return GetResourceManager().GetString(StringTable.Get(679436698), resourceCulture);
	}

	internal static string LocalizedText324()
	{
		return GetResourceManager().GetString(StringTable.Get(679448360), resourceCulture);
	}

	internal static string LocalizedText325()
	{
		return GetResourceManager().GetString(StringTable.Get(679436680), resourceCulture);
	}

	internal static string LocalizedText326()
	{
		return GetResourceManager().GetString(StringTable.Get(679436782), resourceCulture);
	}

	internal static string LocalizedText327()
	{
		return GetResourceManager().GetString(StringTable.Get(679436736), resourceCulture);
	}

	internal static string LocalizedText328()
	{
		return GetResourceManager().GetString(StringTable.Get(679436751), resourceCulture);
	}

	internal static string LocalizedText329()
	{
		return GetResourceManager().GetString(StringTable.Get(679436607), resourceCulture);
	}

	internal static string LocalizedText330()
	{
		return GetResourceManager().GetString(StringTable.Get(679436586), resourceCulture);
	}

	internal static string LocalizedText331()
	{
		return GetResourceManager().GetString(StringTable.Get(679436567), resourceCulture);
	}

	internal static string LocalizedText332()
	{
		return GetResourceManager().GetString(StringTable.Get(679436670), resourceCulture);
	}

	internal static string LocalizedText333()
	{
		return GetResourceManager().GetString(StringTable.Get(679436655), resourceCulture);
	}

	internal static string LocalizedText334()
	{
		return GetResourceManager().GetString(StringTable.Get(679436632), resourceCulture);
	}

	internal static string LocalizedText335()
	{
		return GetResourceManager().GetString(StringTable.Get(679436613), resourceCulture);
	}

	internal static string LocalizedText336()
	{
		return GetResourceManager().GetString(StringTable.Get(679436448), resourceCulture);
	}

	internal static string LocalizedText337()
	{
		return GetResourceManager().GetString(StringTable.Get(679436416), resourceCulture);
	}

	internal static string LocalizedText338()
	{
		return GetResourceManager().GetString(StringTable.Get(679436540), resourceCulture);
	}

	internal static string LocalizedText339()
	{
		return GetResourceManager().GetString(StringTable.Get(679436509), resourceCulture);
	}

	internal static string LocalizedText340()
	{
		return GetResourceManager().GetString(StringTable.Get(679436351), resourceCulture);
	}

	internal static string LocalizedText341()
	{
		return GetResourceManager().GetString(StringTable.Get(679436313), resourceCulture);
	}

	internal static string LocalizedText342()
	{
		return GetResourceManager().GetString(StringTable.Get(679436411), resourceCulture);
	}

	internal static string LocalizedText343()
	{
		return GetResourceManager().GetString(StringTable.Get(679436375), resourceCulture);
	}

	internal static string LocalizedText344()
	{
		return GetResourceManager().GetString(StringTable.Get(679437233), resourceCulture);
	}

	internal static string LocalizedText345()
	{
		return GetResourceManager().GetString(StringTable.Get(679437228), resourceCulture);
	}

	internal static string LocalizedText346()
	{
		return GetResourceManager().GetString(StringTable.Get(679437198), resourceCulture);
	}

	internal static string LocalizedText347()
	{
		return GetResourceManager().GetString(StringTable.Get(679437278), resourceCulture);
	}

	internal static string LocalizedText348()
	{
		return GetResourceManager().GetString(StringTable.Get(679437075), resourceCulture);
	}

	internal static string LocalizedText349()
	{
		return GetResourceManager().GetString(StringTable.Get(679437146), resourceCulture);
	}

	internal static string LocalizedText350()
	{
		return GetResourceManager().GetString(StringTable.Get(679436966), resourceCulture);
	}

	internal static string LocalizedText351()
	{
		return GetResourceManager().GetString(StringTable.Get(679437049), resourceCulture);
	}

	internal static string LocalizedText352()
	{
		return GetResourceManager().GetString(StringTable.Get(679436852), resourceCulture);
	}

	internal static string LocalizedText353()
	{
		return GetResourceManager().GetString(StringTable.Get(679436912), resourceCulture);
	}

	internal static string LocalizedText354()
	{
		return GetResourceManager().GetString(StringTable.Get(679437744), resourceCulture);
	}

	internal static string LocalizedText355()
	{
		return GetResourceManager().GetString(StringTable.Get(679437811), resourceCulture);
	}

	internal static string LocalizedText356()
	{
		return GetResourceManager().GetString(StringTable.Get(679437775), resourceCulture);
	}

	internal static string LocalizedText357()
	{
		return GetResourceManager().GetString(StringTable.Get(679437581), resourceCulture);
	}

	internal static string LocalizedText358()
	{
		return GetResourceManager().GetString(StringTable.Get(679437645), resourceCulture);
	}

	internal static string LocalizedText359()
	{
		return GetResourceManager().GetString(StringTable.Get(679437449), resourceCulture);
	}

	internal static string LocalizedText360()
	{
		return GetResourceManager().GetString(StringTable.Get(679437534), resourceCulture);
	}

	internal static string LocalizedText361()
	{
		return GetResourceManager().GetString(StringTable.Get(679437349), resourceCulture);
	}

	internal static string LocalizedText362()
	{
		return GetResourceManager().GetString(StringTable.Get(679437320), resourceCulture);
	}

	internal static string LocalizedText363()
	{
		return GetResourceManager().GetString(StringTable.Get(679437420), resourceCulture);
	}

	internal static string LocalizedText364()
	{
		return GetResourceManager().GetString(StringTable.Get(679438261), resourceCulture);
	}

	internal static string LocalizedText365()
	{
		return GetResourceManager().GetString(StringTable.Get(679438221), resourceCulture);
	}

	internal static string LocalizedText366()
	{
		return GetResourceManager().GetString(StringTable.Get(679438274), resourceCulture);
	}

	internal static string LocalizedText367()
	{
		return GetResourceManager().GetString(StringTable.Get(679438096), resourceCulture);
	}

	internal static string LocalizedText368()
	{
		return GetResourceManager().GetString(StringTable.Get(679438111), resourceCulture);
	}

	internal static string LocalizedText369()
	{
		return GetResourceManager().GetString(StringTable.Get(679438093), resourceCulture);
	}

	internal static string LocalizedText370()
	{
		return GetResourceManager().GetString(StringTable.Get(679438161), resourceCulture);
	}

	internal static string LocalizedText371()
	{
		return GetResourceManager().GetString(StringTable.Get(679438002), resourceCulture);
	}

	internal static string LocalizedText372()
	{
		return GetResourceManager().GetString(StringTable.Get(679437986), resourceCulture);
	}

	internal static string LocalizedText373()
	{
		return GetResourceManager().GetString(StringTable.Get(679437983), resourceCulture);
	}

	internal static string LocalizedText374()
	{
		return GetResourceManager().GetString(StringTable.Get(679438065), resourceCulture);
	}

	internal static string LocalizedText375()
	{
		return GetResourceManager().GetString(StringTable.Get(679438048), resourceCulture);
	}

	internal static string LocalizedText376()
	{
		return GetResourceManager().GetString(StringTable.Get(679438016), resourceCulture);
	}

	internal static string LocalizedText377()
	{
		return GetResourceManager().GetString(StringTable.Get(679437887), resourceCulture);
	}

	internal static string LocalizedText378()
	{
		return GetResourceManager().GetString(StringTable.Get(679437842), resourceCulture);
	}

	internal static string LocalizedText379()
	{
		return GetResourceManager().GetString(StringTable.Get(679437828), resourceCulture);
	}

	internal static string LocalizedText380()
	{
		return GetResourceManager().GetString(StringTable.Get(679437942), resourceCulture);
	}

	internal static string LocalizedText381()
	{
		return GetResourceManager().GetString(StringTable.Get(679437904), resourceCulture);
	}

	internal static string LocalizedText382()
	{
		return GetResourceManager().GetString(StringTable.Get(679437898), resourceCulture);
	}

	internal static string LocalizedText383()
	{
		return GetResourceManager().GetString(StringTable.Get(679438783), resourceCulture);
	}

	internal static string LocalizedText384()
	{
		return GetResourceManager().GetString(StringTable.Get(679438747), resourceCulture);
	}

	internal static string LocalizedText385()
	{
		return GetResourceManager().GetString(StringTable.Get(679438730), resourceCulture);
	}

	internal static string LocalizedText386()
	{
		return GetResourceManager().GetString(StringTable.Get(679438801), resourceCulture);
	}

	internal static string LocalizedText387()
	{
		return GetResourceManager().GetString(StringTable.Get(679438784), resourceCulture);
	}

	internal static string LocalizedText388()
	{
		return GetResourceManager().GetString(StringTable.Get(679438651), resourceCulture);
	}

	internal static string LocalizedText389()
	{
		return GetResourceManager().GetString(StringTable.Get(679438618), resourceCulture);
	}

	internal static string LocalizedText390()
	{
		return GetResourceManager().GetString(StringTable.Get(679438715), resourceCulture);
	}

	internal static string LocalizedText391()
	{
		return GetResourceManager().GetString(StringTable.Get(679438678), resourceCulture);
	}

	internal static string LocalizedText392()
	{
		return GetResourceManager().GetString(StringTable.Get(679438523), resourceCulture);
	}

	internal static string LocalizedText393()
	{
		return GetResourceManager().GetString(StringTable.Get(679438480), resourceCulture);
	}

	internal static string LocalizedText394()
	{
		return GetResourceManager().GetString(StringTable.Get(679438476), resourceCulture);
	}

	internal static string LocalizedText395()
	{
		return GetResourceManager().GetString(StringTable.Get(679438563), resourceCulture);
	}

	internal static string LocalizedText396()
	{
		return GetResourceManager().GetString(StringTable.Get(679438548), resourceCulture);
	}

	internal static string LocalizedText397()
	{
		return GetResourceManager().GetString(StringTable.Get(679438530), resourceCulture);
	}

	internal static string LocalizedText398()
	{
		return GetResourceManager().GetString(StringTable.Get(679438384), resourceCulture);
	}

	internal static string LocalizedText399()
	{
		return GetResourceManager().GetString(StringTable.Get(679438377), resourceCulture);
	}

	internal static string LocalizedText400()
	{
		return GetResourceManager().GetString(StringTable.Get(679438367), resourceCulture);
	}

	internal static string LocalizedText401()
	{
		return GetResourceManager().GetString(StringTable.Get(679438450), resourceCulture);
	}

	internal static string LocalizedText402()
	{
		return GetResourceManager().GetString(StringTable.Get(679438445), resourceCulture);
	}

	internal static string LocalizedText403()
	{
		return GetResourceManager().GetString(StringTable.Get(679438411), resourceCulture);
	}

	internal static string LocalizedText404()
	{
		return GetResourceManager().GetString(StringTable.Get(679439271), resourceCulture);
	}

	internal static string LocalizedText405()
	{
		return GetResourceManager().GetString(StringTable.Get(679439263), resourceCulture);
	}

	internal static string LocalizedText406()
	{
		return GetResourceManager().GetString(StringTable.Get(679439352), resourceCulture);
	}

	internal static string LocalizedText407()
	{
		return GetResourceManager().GetString(StringTable.Get(679439334), resourceCulture);
	}

	internal static string LocalizedText408()
	{
		return GetResourceManager().GetString(StringTable.Get(679439301), resourceCulture);
	}

	internal static string LocalizedText409()
	{
		return GetResourceManager().GetString(StringTable.Get(679439167), resourceCulture);
	}

	internal static string LocalizedText410()
	{
		return GetResourceManager().GetString(StringTable.Get(679439127), resourceCulture);
	}

	internal static string LocalizedText411()
	{
		return GetResourceManager().GetString(StringTable.Get(679439114), resourceCulture);
	}

	internal static string LocalizedText412()
	{
		return GetResourceManager().GetString(StringTable.Get(679439202), resourceCulture);
	}

	internal static string LocalizedText413()
	{
		return GetResourceManager().GetString(StringTable.Get(679439171), resourceCulture);
	}

	internal static string LocalizedText414()
	{
		return GetResourceManager().GetString(StringTable.Get(679439030), resourceCulture);
	}

	internal static string LocalizedText415()
	{
		return GetResourceManager().GetString(StringTable.Get(679438994), resourceCulture);
	}

	internal static string LocalizedText416()
	{
		return GetResourceManager().GetString(StringTable.Get(679438987), resourceCulture);
	}

	internal static string LocalizedText417()
	{
		return GetResourceManager().GetString(StringTable.Get(679439072), resourceCulture);
	}

	internal static string LocalizedText418()
	{
		return GetResourceManager().GetString(StringTable.Get(679439069), resourceCulture);
	}

	internal static string LocalizedText419()
	{
		return GetResourceManager().GetString(StringTable.Get(679438903), resourceCulture);
	}

	internal static string LocalizedText420()
	{
		return GetResourceManager().GetString(StringTable.Get(679438895), resourceCulture);
	}

	internal static string LocalizedText421()
	{
		return GetResourceManager().GetString(StringTable.Get(679438855), resourceCulture);
	}

	internal static string LocalizedText422()
	{
		return GetResourceManager().GetString(StringTable.Get(679438971), resourceCulture);
	}

	internal static string LocalizedText423()
	{
		return GetResourceManager().GetString(StringTable.Get(679438928), resourceCulture);
	}

	internal static string LocalizedText424()
	{
		return GetResourceManager().GetString(StringTable.Get(679439793), resourceCulture);
	}

	internal static string LocalizedText425()
	{
		return GetResourceManager().GetString(StringTable.Get(679439783), resourceCulture);
	}

	internal static string LocalizedText426()
	{
		return GetResourceManager().GetString(StringTable.Get(679439770), resourceCulture);
	}

	internal static string LocalizedText427()
	{
		return GetResourceManager().GetString(StringTable.Get(679439856), resourceCulture);
	}

	internal static string LocalizedText428()
	{
		return GetResourceManager().GetString(StringTable.Get(679439840), resourceCulture);
	}

	internal static string LocalizedText429()
	{
		return GetResourceManager().GetString(StringTable.Get(679439810), resourceCulture);
	}

	internal static string LocalizedText430()
	{
		return GetResourceManager().GetString(StringTable.Get(679439678), resourceCulture);
	}

	internal static string LocalizedText431()
	{
		return GetResourceManager().GetString(StringTable.Get(679439662), resourceCulture);
	}

	internal static string LocalizedText432()
	{
		return GetResourceManager().GetString(StringTable.Get(679439626), resourceCulture);
	}

	internal static string LocalizedText433()
	{
		return GetResourceManager().GetString(StringTable.Get(679439714), resourceCulture);
	}

	internal static string LocalizedText434()
	{
		return GetResourceManager().GetString(StringTable.Get(679439700), resourceCulture);
	}

	internal static string LocalizedText435()
	{
		return GetResourceManager().GetString(StringTable.Get(679439695), resourceCulture);
	}

	internal static string LocalizedText436()
	{
		return GetResourceManager().GetString(StringTable.Get(679439531), resourceCulture);
	}

	internal static string LocalizedText437()
	{
		return GetResourceManager().GetString(StringTable.Get(679439488), resourceCulture);
	}

	internal static string LocalizedText438()
	{
		return GetResourceManager().GetString(StringTable.Get(679439611), resourceCulture);
	}

	internal static string LocalizedText439()
	{
		return GetResourceManager().GetString(StringTable.Get(679439571), resourceCulture);
	}

	internal static string LocalizedText440()
	{
		return GetResourceManager().GetString(StringTable.Get(679439564), resourceCulture);
	}

	internal static string LocalizedText441()
	{
		return GetResourceManager().GetString(StringTable.Get(679439398), resourceCulture);
	}

	internal static string LocalizedText442()
	{
		return GetResourceManager().GetString(StringTable.Get(679439360), resourceCulture);
	}

	internal static string LocalizedText443()
	{
		return GetResourceManager().GetString(StringTable.Get(679439475), resourceCulture);
	}

	internal static string LocalizedText444()
	{
		return GetResourceManager().GetString(StringTable.Get(679439466), resourceCulture);
	}

	internal static string LocalizedText445()
	{
		return GetResourceManager().GetString(StringTable.Get(679439447), resourceCulture);
	}

	internal static string LocalizedText446()
	{
		return GetResourceManager().GetString(StringTable.Get(679439437), resourceCulture);
	}

	internal static string LocalizedText447()
	{
		return GetResourceManager().GetString(StringTable.Get(679440300), resourceCulture);
	}

	internal static string LocalizedText448()
	{
		return GetResourceManager().GetString(StringTable.Get(679440357), resourceCulture);
	}

	internal static string LocalizedText449()
	{
		return GetResourceManager().GetString(StringTable.Get(679440186), resourceCulture);
	}

	internal static string LocalizedText450()
	{
		return GetResourceManager().GetString(StringTable.Get(679440253), resourceCulture);
	}

	internal static string LocalizedText451()
	{
		return GetResourceManager().GetString(StringTable.Get(679440233), resourceCulture);
	}

	internal static string LocalizedText452()
	{
		return GetResourceManager().GetString(StringTable.Get(679440200), resourceCulture);
	}

	internal static string LocalizedText453()
	{
		return GetResourceManager().GetString(StringTable.Get(679440056), resourceCulture);
	}

	internal static string LocalizedText454()
	{
		return GetResourceManager().GetString(StringTable.Get(679440037), resourceCulture);
	}

	internal static string LocalizedText455()
	{
		return GetResourceManager().GetString(StringTable.Get(679440047), resourceCulture);
	}

	internal static string LocalizedText456()
	{
		return GetResourceManager().GetString(StringTable.Get(679440007), resourceCulture);
	}

	internal static string aoq()
	{
		return GetResourceManager().GetString(StringTable.Get(679439990), resourceCulture);
	}
}
