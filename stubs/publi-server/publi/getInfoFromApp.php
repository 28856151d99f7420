{"numRedes": 5, "redes": {"0": "Admob", "1": "Facebook", "2": "Tapjoy", "3": "BSGame", "4": "Propia"}}
