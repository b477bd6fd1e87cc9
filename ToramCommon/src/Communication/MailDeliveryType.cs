/*
 * Mail delivery kinds; the listed kinds take values 0 to 13 in order, while None is 255.
 */
namespace Toram.Common.Communication {
    public enum MailDeliveryType {
        Gold,
        Item,
        Exp,
        Skill,
        Status,
        OrbItem,
        RewardItem,
        ExpBonus,
        Material,
        ParamSlot,
        Orb,
        OrbShard,
        ComboPoint,
        Ticket,
        None = 255,
    }
}
