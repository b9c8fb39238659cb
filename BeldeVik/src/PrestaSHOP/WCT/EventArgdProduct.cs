/*
 * Carries a ProductControlFolder as the payload of a product event.
 */
using System.Windows.Forms;

namespace BeldeVik.PrestaSHOP.WCT
{
	public class  EventArgdProduct
	{

		public ProductControlFolder ProductControlFolder;

        public EventArgdProduct(ProductControlFolder ProductControlFolder)
        {
			this.ProductControlFolder = ProductControlFolder;

        }



    }

}
