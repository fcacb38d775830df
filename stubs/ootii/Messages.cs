// Stand-in for the ootii messaging plug-in: AdsMainMenu names its namespace and uses nothing of it.
namespace com.ootii.Messages { }
