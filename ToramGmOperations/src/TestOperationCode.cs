using System.Diagnostics.CodeAnalysis;
namespace Toram.Gm {
/// <summary>
/// Operation code of http protocol between PhotonCloudServer and Gm.
/// In HTTP communication binary is packed in the packet data of 'http://{host}:{port}/{applicationname}/shop' as HTTP Request.
/// The format of binary depends on the operation, but it always has the signature at the beginning.
/// </summary>
[SuppressMessage("StyleCop.CSharp.OrderingRules","SA1649:File name must match first type name",Justification="StyleCopの制約によりファイル名を合わせられない。")]
public enum TestOperationCode
:byte
{
	/// <summary>
	/// Get coin from Gm.
	/// </summary>
	getCoinInternal,
	/// <summary>
	/// Get course-integration from Gm.
	/// </summary>
	getUserCourseIntegrationInternal,
	/// <summary>
	/// GetStorebox from Gm.
	/// </summary>
	getStoreboxInternal,
	/// <summary>
	/// ReceiveStorebox from Gm.
	/// </summary>
	receiveStoreboxInternal,
	/// <summary>
	/// Grant ShopPoint from Gm.
	/// </summary>
	grantShopPointInternal,
	/// <summary>
	/// useCoinInternal
	/// </summary>
	useCoinInternal
}
}
