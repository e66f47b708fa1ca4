/*
 * Names the two kinds of piece on the board: goats and lions.
 */
namespace Bagchal {
    enum ANIMAL {
        GOAT, LION
    }
}
