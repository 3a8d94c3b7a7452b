using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// The user's assets on the online platform (a component of the profile object): asset files,
    /// and coupons redeemed for the user, whose answer tells what the coupon gives.
    /// </summary>
    [Component("Game Specific/MetaGame/Assets", false)]
    public class AssetsComponent : UserComponentBase
    {
        public enum CouponError
        {
            None,
            Unknown,
            AlreadyClaimed,
            DoesNotExist,
        }

        public class CouponResult
        {
            public CouponError Error;
            public byte[] Data;
        }

        public Task<byte[]> GetAsset(string assetName, Session session, CancellationToken ct)
        {
            return session.GetService<AssetsService>().GetAsset(assetName, null, ct);
        }

        /// <summary>Redeems the coupon; a coupon the platform does not know, or has already given the user, is an error.</summary>
        public async Task<CouponResult> RedeemCoupon(Session session, string coupon, CancellationToken ct)
        {
            var result = new CouponResult();
            try
            {
                result.Data = await session.GetService<AssetsService>().RedeemCoupon(coupon, ct);
                result.Error = CouponError.None;
            }
            catch (OnlineRequestFailedException e)
            {
                var status = e.Response?.StatusCode;
                result.Error = status == HttpStatusCode.NotFound ? CouponError.DoesNotExist
                    : status == HttpStatusCode.Conflict ? CouponError.AlreadyClaimed
                    : CouponError.Unknown;
            }
            return result;
        }
    }
}
