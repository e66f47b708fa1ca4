/*
 * Holds the state of one board point: whether it is highlighted, whether an animal is on it, which
 * animal, and an integer value. Animal defaults to GOAT when never set, so read Present to tell an
 * empty point from a goat.
 */
namespace Bagchal {
    internal class BoardAnimalMapper {
        bool rectanglePresent = false;
        bool present = false;
        ANIMAL animal;
        int value;

        public BoardAnimalMapper() {
        }

        public bool RectanglePresent {
            get { return this.rectanglePresent; }
            set { this.rectanglePresent = value; }
        }

        internal ANIMAL Animal {
            get { return animal; }
            set { animal = value; }
        }


        public int Value {
            get { return value; }
            set { this.value = value; }
        }


        public bool Present {
            get {
                return this.present;
            }
            set {
                this.present = value;
            }
        }
    }
}
