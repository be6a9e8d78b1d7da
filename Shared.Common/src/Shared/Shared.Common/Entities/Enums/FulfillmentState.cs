/*
 * Fulfillment states NotShipped, Partial and Complete with fixed values 0, 1 and 2.
 */
namespace Data.Entities.Enums;

public enum FulfillmentState
{
    NotShipped = 0,
    Partial = 1,
    Complete = 2
}
