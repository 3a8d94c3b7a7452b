/*
 * Adds ExtractFields to the partial SubMenuCareerButton, plus a label child whose id is set from
 * an untyped localization id.
 */
namespace UserInterface.Menus.Main
{
    partial class SubMenuCareerButton
    {
        public void ExtractFields()
        {
        }

        /// <summary>
        /// btnLabel has no initializer and is null until assigned.
        /// </summary>
        public SubMenuCareerButton.BtnLabelData btnLabel { get; set; }

        public class BtnLabelData
        {
            public void SetLabelId(object locId)
            {
            }
        }
    }
}
