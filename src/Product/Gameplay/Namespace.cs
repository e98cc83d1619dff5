namespace Product.Gameplay { }
