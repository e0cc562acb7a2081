/*
 * Sums the price reductions of the rewards on the signed-in user's active order and returns the
 * total, sign-flipped and rounded to two decimals, as display text.
 */
using System;
using System.Json;

namespace Shared
{
    public static class Commons
    {
        public static String GetReductedPrice(){
            String reductionPrice = "0";

            SmartOrder smartOrder = AppManager.instance.appUser.activeOrder;

            if (smartOrder != null && smartOrder.rewards != null) {
                double reductionNumeric = 0;
                foreach(PriceReductionReward reward in smartOrder.rewards) {
                   reductionNumeric += reward.reductionPrice;
                }

                // The sign is flipped so that positive reductions show as a minus amount. For
                // example, rewards of 1.5 and 2.25 give "-3.75".
                reductionNumeric = reductionNumeric * -1;

                // A zero total keeps the "0" default, as does a missing order or reward list.
                if (reductionNumeric != 0) {
                    reductionPrice = Math.Round(reductionNumeric, 2)+"";
                }
            }

            return reductionPrice;
        }
    }
}
