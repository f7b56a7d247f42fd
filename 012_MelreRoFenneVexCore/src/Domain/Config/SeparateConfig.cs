/*
 * Carries one on/off switch per printed line for three copies of an online order and holds no
 * logic of its own. Each copy repeats the same sixteen dine-in and eighteen take-out switches,
 * told apart only by the letter after the ccb or cbb prefix. Every switch is a plain bool, so a
 * new instance, or a settings file that lacks a key, leaves that line off.
 */
namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// Split-order printing settings (Config\SeparateConfig.json): customer, kitchen and merchant
    /// copies of online orders. Each copy has a dine-in (Food) and a take-out (WaiMai) layout; a
    /// true member prints that line (names as the settings forms' check boxes; the kitchen copy's
    /// carry an O, the merchant copy's a B).
    /// </summary>
    public class SeparateConfig
    {
        // 顾客联 (AssistPrint)
        public bool ccbFoodShopName { get; set; }
        public bool ccbFoodBuyerInfo { get; set; }
        public bool ccbFoodOrderID { get; set; }
        /// <summary>
        /// The table number's switch is ccbTableNO, without the Food that its take-out twin
        /// ccbWaiMaiTableNO carries.
        /// </summary>
        public bool ccbTableNO { get; set; }
        public bool ccbFoodOrderAddTime { get; set; }
        /// <summary>
        /// The order-state switch starts with cbb, not ccb, here and in every other block, so a
        /// search by the ccb prefix misses it.
        /// </summary>
        public bool cbbOrderState { get; set; }
        public bool ccbFoodPayState { get; set; }
        public bool ccbFoodMoney { get; set; }
        public bool ccbFoodNub { get; set; }
        public bool ccbFoodDiscountsMoney { get; set; }
        public bool ccbFoodRealityMoney { get; set; }
        /// <summary>
        /// Remark, TypeName, Count, Price and SubTotal exist only in the dine-in layout; take-out
        /// has its own item switches further down.
        /// </summary>
        public bool ccbFoodRemark { get; set; }
        public bool ccbFoodTypeName { get; set; }
        public bool ccbFoodCount { get; set; }
        public bool ccbFoodPrice { get; set; }
        public bool ccbFoodSubTotal { get; set; }
        /// <summary>
        /// Take-out layout of the customer copy: the same header and amount switches as dine-in,
        /// then ones with no dine-in counterpart.
        /// </summary>
        public bool ccbWaiMaiShopName { get; set; }
        public bool ccbWaiMaiBuyerInfo { get; set; }
        public bool ccbWaiMaiOrderID { get; set; }
        public bool ccbWaiMaiTableNO { get; set; }
        public bool ccbWaiMaiOrderAddTime { get; set; }
        public bool cbbWaiMaiOrderState { get; set; }
        public bool ccbWaiMaiPayState { get; set; }
        public bool ccbWaiMaiMoney { get; set; }
        public bool ccbWaiMaiNub { get; set; }
        public bool ccbWaiMaiDiscountsMoney { get; set; }
        public bool ccbWaiMaiRealityMoney { get; set; }
        /// <summary>
        /// Consignee, Address and Deliveryman appear only in the take-out layouts.
        /// </summary>
        public bool ccbWaiMaiConsignee { get; set; }
        public bool ccbWaiMaiAddress { get; set; }
        public bool ccbWaiMaiDeliveryman { get; set; }
        /// <summary>
        /// The take-out item switches end in 2, and the list ends with Tot2 where the dine-in list
        /// ends with SubTotal.
        /// </summary>
        public bool ccbWaiMaiName2 { get; set; }
        public bool ccbWaiMaiCount2 { get; set; }
        public bool ccbWaiMaiPrice2 { get; set; }
        public bool ccbWaiMaiTot2 { get; set; }
        // 厨房联 (AssistOtherPrint)
        public bool ccbOFoodShopName { get; set; }
        /// <summary>
        /// Kitchen copy: the customer block again in the same order with O after the prefix, so
        /// ccbFoodOrderID becomes ccbOFoodOrderID and ccbTableNO becomes ccbOTableNO.
        /// </summary>
        public bool ccbOFoodBuyerInfo { get; set; }
        public bool ccbOFoodOrderID { get; set; }
        public bool ccbOTableNO { get; set; }
        public bool ccbOFoodOrderAddTime { get; set; }
        public bool cbbOOrderState { get; set; }
        public bool ccbOFoodPayState { get; set; }
        public bool ccbOFoodMoney { get; set; }
        public bool ccbOFoodNub { get; set; }
        public bool ccbOFoodDiscountsMoney { get; set; }
        public bool ccbOFoodRealityMoney { get; set; }
        public bool ccbOFoodRemark { get; set; }
        public bool ccbOFoodTypeName { get; set; }
        public bool ccbOFoodCount { get; set; }
        public bool ccbOFoodPrice { get; set; }
        public bool ccbOFoodSubTotal { get; set; }
        /// <summary>
        /// Take-out layout of the kitchen copy; each member mirrors the customer one, e.g.
        /// ccbWaiMaiAddress becomes ccbOWaiMaiAddress.
        /// </summary>
        public bool ccbOWaiMaiShopName { get; set; }
        public bool ccbOWaiMaiBuyerInfo { get; set; }
        public bool ccbOWaiMaiOrderID { get; set; }
        public bool ccbOWaiMaiTableNO { get; set; }
        public bool ccbOWaiMaiOrderAddTime { get; set; }
        public bool cbbOWaiMaiOrderState { get; set; }
        public bool ccbOWaiMaiPayState { get; set; }
        public bool ccbOWaiMaiMoney { get; set; }
        public bool ccbOWaiMaiNub { get; set; }
        public bool ccbOWaiMaiDiscountsMoney { get; set; }
        public bool ccbOWaiMaiRealityMoney { get; set; }
        public bool ccbOWaiMaiConsignee { get; set; }
        public bool ccbOWaiMaiAddress { get; set; }
        public bool ccbOWaiMaiDeliveryman { get; set; }
        public bool ccbOWaiMaiName2 { get; set; }
        public bool ccbOWaiMaiCount2 { get; set; }
        public bool ccbOWaiMaiPrice2 { get; set; }
        public bool ccbOWaiMaiTot2 { get; set; }
        // 商家联 (AssistBusinessPrint)
        public bool ccbBFoodShopName { get; set; }
        /// <summary>
        /// Merchant copy: B takes the place of the kitchen copy's O, e.g. cbbOOrderState becomes
        /// cbbBOrderState.
        /// </summary>
        public bool ccbBFoodBuyerInfo { get; set; }
        public bool ccbBFoodOrderID { get; set; }
        public bool ccbBTableNO { get; set; }
        public bool ccbBFoodOrderAddTime { get; set; }
        public bool cbbBOrderState { get; set; }
        public bool ccbBFoodPayState { get; set; }
        public bool ccbBFoodMoney { get; set; }
        public bool ccbBFoodNub { get; set; }
        public bool ccbBFoodDiscountsMoney { get; set; }
        public bool ccbBFoodRealityMoney { get; set; }
        public bool ccbBFoodRemark { get; set; }
        public bool ccbBFoodTypeName { get; set; }
        public bool ccbBFoodCount { get; set; }
        public bool ccbBFoodPrice { get; set; }
        public bool ccbBFoodSubTotal { get; set; }
        /// <summary>
        /// Take-out layout of the merchant copy, in the same order as the other two.
        /// </summary>
        public bool ccbBWaiMaiShopName { get; set; }
        public bool ccbBWaiMaiBuyerInfo { get; set; }
        public bool ccbBWaiMaiOrderID { get; set; }
        public bool ccbBWaiMaiTableNO { get; set; }
        public bool ccbBWaiMaiOrderAddTime { get; set; }
        public bool cbbBWaiMaiOrderState { get; set; }
        public bool ccbBWaiMaiPayState { get; set; }
        public bool ccbBWaiMaiMoney { get; set; }
        public bool ccbBWaiMaiNub { get; set; }
        public bool ccbBWaiMaiDiscountsMoney { get; set; }
        public bool ccbBWaiMaiRealityMoney { get; set; }
        public bool ccbBWaiMaiConsignee { get; set; }
        public bool ccbBWaiMaiAddress { get; set; }
        public bool ccbBWaiMaiDeliveryman { get; set; }
        public bool ccbBWaiMaiName2 { get; set; }
        public bool ccbBWaiMaiCount2 { get; set; }
        public bool ccbBWaiMaiPrice2 { get; set; }
        /// <summary>
        /// Nothing ties the three blocks together; a switch added to one copy exists in the others
        /// only if it is added there too.
        /// </summary>
        public bool ccbBWaiMaiTot2 { get; set; }
    }
}
