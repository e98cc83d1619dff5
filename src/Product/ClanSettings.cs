/*
 * Describes clan data as getter-only views: a clan with its challenge and its members keyed by
 * string, members with rank and contribution figures, clan messages, and a challenge monster's hit
 * points, scale and speed. IModifiableClanModel re-declares every IClanModel property with a
 * setter. Code holding that view can rewrite clan fields, while code given only IClanModel can
 * only read them.
 */
using System.Collections.Generic;
using Zaltarex;
using Product;
using Product.Server;

namespace Product
{
    public interface IClanChallengeMonsterModel : IModel
    {
        int MaxHp { get; set; }
        int CurrentHp { get; set; }
        float Scale { get; set; }
        float Speed { get; set; }
    }

    public interface IClanMemberModel : IModel
    {
        string UserId { get; }
        string Username { get; }
        int MaxStage { get; }
        string CountryCode { get; }
        UserRank Rank { get; }
        /// <summary>
        /// Member times are int values, while IClanMessageModel.Time is a double.
        /// </summary>
        int JoinedTime { get; }
        int ContributeCount { get; }
        int ContributePoints { get; }
        int NextContributeTime { get; }
    }

    public interface IClanMessageModel : IModel
    {
        string MessageId { get; }
        MESSAGE_TYPE_ENUM MessageType { get; }
        string MessageText { get; }
        double Time { get; }
        string UserId { get; }
        string UserName { get; }
        string OtherUserId { get; }
        string OtherUserName { get; }
    }

    public interface IClanModel : IModel
    {
        string ClanId { get; }
        string ClanCode { get; }
        string Name { get; }
        string Description { get; }
        int IconId { get; }
        int CreationTime { get; }
        int LastModified { get; }
        string CountryCode { get; }
        int MaxStageRequirement { get; }
        int AutoKickDays { get; }
        ClanChallengeModel ClanChallengeModel { get; }
        /// <summary>
        /// Entries are typed as the concrete ClanMemberModel, not IClanMemberModel, so readers see
        /// that class's full surface.
        /// </summary>
        Dictionary<string, ClanMemberModel> ClanMembers { get; }
    }

    public interface IModifiableClanModel : IClanModel
    {
        /// <summary>
        /// Because these members use new, an implementing class may map the getter-only and get/set
        /// versions to one property or to separate ones. Which version a call reaches depends on
        /// the caller's static type.
        /// </summary>
        new string ClanId { get; set; }
        new string ClanCode { get; set; }
        new string Name { get; set; }
        new string Description { get; set; }
        new int IconId { get; set; }
        new int CreationTime { get; set; }
        new int LastModified { get; set; }
        new string CountryCode { get; set; }
        new int MaxStageRequirement { get; set; }
        new int AutoKickDays { get; set; }
        new ClanChallengeModel ClanChallengeModel { get; set; }
        new Dictionary<string, ClanMemberModel> ClanMembers { get; set; }
    }
}
