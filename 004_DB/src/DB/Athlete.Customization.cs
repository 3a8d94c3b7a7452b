using System.Collections.Generic;

namespace DB
{
    // What the customization menus (006 Menus/Customization) read of the athlete they customize.
    public partial class Athlete
    {
        public ID Id { get { return m_id; } }

        public bool IsPitcher { get { return m_fieldPosition == FieldPositions.Pitcher; } }

        /// <summary>The equipment the athlete wears, one element a slot.</summary>
        public AthleteCustomizationSet CustomizationData = new AthleteCustomizationSet();

        /// <summary>The categories with equipment the player has not looked at yet.</summary>
        private readonly HashSet<AthleteCustomizationTypes> categoriesToNotify = new HashSet<AthleteCustomizationTypes>();

        public List<AthleteCustomizationTypes> GetCategoryIdsToNotify()
        {
            return new List<AthleteCustomizationTypes>(categoriesToNotify);
        }

        public void MarkCategoryAsSeen(AthleteCustomizationTypes category)
        {
            categoriesToNotify.Remove(category);
        }

        /// <summary>The athlete's four attributes (stats 1 to 4), each with the points it has.</summary>
        public List<AttributePoints> GetAttributes()
        {
            return new List<AttributePoints>
            {
                new AttributePoints(m_stat1), new AttributePoints(m_stat2), new AttributePoints(m_stat3), new AttributePoints(m_stat4),
            };
        }

        public class AttributePoints
        {
            public AttributePoints(float points)
            {
                Points = points;
            }

            public float Points { get; }
        }
    }

    /// <summary>An athlete's equipment: the element worn in each of the nine slots.</summary>
    public class AthleteCustomizationSet
    {
        public AthleteCustomizationElement.ID HelmetsId, EyeBlackId, UniformId, SleevesId, GlovesId, PantsId, ShoesId, MittsId, BatsId;

        public AthleteCustomizationSet()
        {
        }

        public AthleteCustomizationSet(AthleteCustomizationElement.ID helmetsId, AthleteCustomizationElement.ID eyeBlackId,
            AthleteCustomizationElement.ID uniformId, AthleteCustomizationElement.ID sleevesId, AthleteCustomizationElement.ID glovesId,
            AthleteCustomizationElement.ID pantsId, AthleteCustomizationElement.ID shoesId, AthleteCustomizationElement.ID mittsId,
            AthleteCustomizationElement.ID batsId)
        {
            HelmetsId = helmetsId;
            EyeBlackId = eyeBlackId;
            UniformId = uniformId;
            SleevesId = sleevesId;
            GlovesId = glovesId;
            PantsId = pantsId;
            ShoesId = shoesId;
            MittsId = mittsId;
            BatsId = batsId;
        }
    }
}
