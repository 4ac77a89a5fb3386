// Plain stand-in for vsoftware_comman_api, the maker's own library: a product's title and a purchase
// offer that sells nothing and unlocks nothing.
using System.Windows.Forms;

namespace vsoftware_comman_api
{
    public class Product
    {
        public string pd_title { get; set; }
    }

    public class BuyNowOffers : Form
    {
        public Product pd { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            Text = pd.pd_title;
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = "This copy of " + pd.pd_title + " is unpaid: duplicate items are not removed." });
            base.OnLoad(e);
        }
    }
}
